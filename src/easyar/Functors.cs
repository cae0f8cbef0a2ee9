/*
 * Declares the structs and delegates that carry optional values and callbacks between managed code
 * and the native library, and the marshalling for the log callback. Each Optional struct is a
 * one-byte has_value flag followed by the payload. Each functor struct pairs an opaque _state
 * pointer with a call delegate and a destroy delegate, both Cdecl. Every call delegate reports
 * failure through an out exception pointer instead of throwing. For logging,
 * FunctorOfVoidFromLogLevelAndString_to_c keeps the managed Action reachable through a GCHandle
 * stored in _state. FunctorOfVoidFromLogLevelAndString_func recovers and invokes that Action on
 * each call, and FunctorOfVoidFromLogLevelAndString_destroy frees the handle.
 */
using System;
using System.Runtime.InteropServices;

namespace easyar
{
    internal static partial class Detail
    {
        /// <summary>
        /// Sequential layout keeps has_value before value in memory; reordering the fields would
        /// change the layout passed across the boundary.
        /// </summary>
        [StructLayout(LayoutKind.Sequential)]
        public struct OptionalOfBuffer
        {
            /// <summary>
            /// I1 marshals the bool as a single byte instead of the default four-byte BOOL, so both
            /// the struct size and the offset of value depend on it.
            /// </summary>
            [MarshalAs(UnmanagedType.I1)]
            public bool has_value;
            public IntPtr value;
        }

        [StructLayout(LayoutKind.Sequential)]
        public struct OptionalOfCADTarget
        {
            [MarshalAs(UnmanagedType.I1)]
            public bool has_value;
            public IntPtr value;
        }

        [StructLayout(LayoutKind.Sequential)]
        public struct OptionalOfFrameFilterResult
        {
            [MarshalAs(UnmanagedType.I1)]
            public bool has_value;
            public IntPtr value;
        }

        [StructLayout(LayoutKind.Sequential)]
        public struct OptionalOfImage
        {
            [MarshalAs(UnmanagedType.I1)]
            public bool has_value;
            public IntPtr value;
        }

        [StructLayout(LayoutKind.Sequential)]
        public struct OptionalOfImageTarget
        {
            [MarshalAs(UnmanagedType.I1)]
            public bool has_value;
            public IntPtr value;
        }

        [StructLayout(LayoutKind.Sequential)]
        public struct OptionalOfObjectTarget
        {
            [MarshalAs(UnmanagedType.I1)]
            public bool has_value;
            public IntPtr value;
        }

        [StructLayout(LayoutKind.Sequential)]
        public struct OptionalOfOutputFrame
        {
            [MarshalAs(UnmanagedType.I1)]
            public bool has_value;
            public IntPtr value;
        }

        [StructLayout(LayoutKind.Sequential)]
        public struct OptionalOfTarget
        {
            [MarshalAs(UnmanagedType.I1)]
            public bool has_value;
            public IntPtr value;
        }

        /// <summary>
        /// C# structs without a StructLayout attribute already use sequential layout, so _state,
        /// _func and _destroy keep this order. The delegate fields are marshalled as native
        /// function pointers.
        /// </summary>
        public struct FunctorOfVoid
        {
            /// <summary>
            /// Opaque to native code and handed back as the first argument of both delegates; for
            /// the log functor it is a GCHandle to the managed Action.
            /// </summary>
            public IntPtr _state;
            public FunctionDelegate _func;
            public DestroyDelegate _destroy;

            /// <summary>
            /// Cdecl must match the convention used when the pointer is invoked; a mismatch can
            /// corrupt the stack on x86.
            /// </summary>
            [UnmanagedFunctionPointer(CallingConvention.Cdecl)]
            public delegate void DestroyDelegate(IntPtr _state);

            /// <summary>
            /// In the implementation below, exception stays zero on success; otherwise it holds a
            /// native string built from the caught managed exception.
            /// </summary>
            [UnmanagedFunctionPointer(CallingConvention.Cdecl)]
            public delegate void FunctionDelegate(IntPtr state, out IntPtr exception);
        }

        public struct FunctorOfVoidFromBool
        {
            public IntPtr _state;
            public FunctionDelegate _func;
            public DestroyDelegate _destroy;

            [UnmanagedFunctionPointer(CallingConvention.Cdecl)]
            public delegate void DestroyDelegate(IntPtr _state);

            [UnmanagedFunctionPointer(CallingConvention.Cdecl)]
            public delegate void FunctionDelegate(IntPtr state, [MarshalAs(UnmanagedType.I1)] bool arg0, out IntPtr exception);
        }

        public struct FunctorOfVoidFromCameraState
        {
            public IntPtr _state;
            public FunctionDelegate _func;
            public DestroyDelegate _destroy;

            [UnmanagedFunctionPointer(CallingConvention.Cdecl)]
            public delegate void DestroyDelegate(IntPtr _state);

            [UnmanagedFunctionPointer(CallingConvention.Cdecl)]
            public delegate void FunctionDelegate(IntPtr state, CameraState arg0, out IntPtr exception);
        }

        public struct FunctorOfVoidFromCloudStatusAndListOfTarget
        {
            public IntPtr _state;
            public FunctionDelegate _func;
            public DestroyDelegate _destroy;

            [UnmanagedFunctionPointer(CallingConvention.Cdecl)]
            public delegate void DestroyDelegate(IntPtr _state);

            [UnmanagedFunctionPointer(CallingConvention.Cdecl)]
            public delegate void FunctionDelegate(IntPtr state, CloudStatus arg0, IntPtr arg1, out IntPtr exception);
        }

        public struct FunctorOfVoidFromFeedbackFrame
        {
            public IntPtr _state;
            public FunctionDelegate _func;
            public DestroyDelegate _destroy;

            [UnmanagedFunctionPointer(CallingConvention.Cdecl)]
            public delegate void DestroyDelegate(IntPtr _state);

            [UnmanagedFunctionPointer(CallingConvention.Cdecl)]
            public delegate void FunctionDelegate(IntPtr state, IntPtr arg0, out IntPtr exception);
        }

        public struct FunctorOfVoidFromInputFrame
        {
            public IntPtr _state;
            public FunctionDelegate _func;
            public DestroyDelegate _destroy;

            [UnmanagedFunctionPointer(CallingConvention.Cdecl)]
            public delegate void DestroyDelegate(IntPtr _state);

            [UnmanagedFunctionPointer(CallingConvention.Cdecl)]
            public delegate void FunctionDelegate(IntPtr state, IntPtr arg0, out IntPtr exception);
        }

        public struct FunctorOfVoidFromLogLevelAndString
        {
            public IntPtr _state;
            public FunctionDelegate _func;
            public DestroyDelegate _destroy;

            [UnmanagedFunctionPointer(CallingConvention.Cdecl)]
            public delegate void DestroyDelegate(IntPtr _state);

            /// <summary>
            /// The string argument is a native string handle passed as IntPtr, not a char pointer,
            /// so it goes through the String helpers.
            /// </summary>
            [UnmanagedFunctionPointer(CallingConvention.Cdecl)]
            public delegate void FunctionDelegate(IntPtr state, LogLevel arg0, IntPtr arg1, out IntPtr exception);
        }

        public struct FunctorOfVoidFromOptionalOfBuffer
        {
            public IntPtr _state;
            public FunctionDelegate _func;
            public DestroyDelegate _destroy;

            [UnmanagedFunctionPointer(CallingConvention.Cdecl)]
            public delegate void DestroyDelegate(IntPtr _state);

            [UnmanagedFunctionPointer(CallingConvention.Cdecl)]
            public delegate void FunctionDelegate(IntPtr state, OptionalOfBuffer arg0, out IntPtr exception);
        }

        public struct FunctorOfVoidFromOutputFrame
        {
            public IntPtr _state;
            public FunctionDelegate _func;
            public DestroyDelegate _destroy;

            [UnmanagedFunctionPointer(CallingConvention.Cdecl)]
            public delegate void DestroyDelegate(IntPtr _state);

            [UnmanagedFunctionPointer(CallingConvention.Cdecl)]
            public delegate void FunctionDelegate(IntPtr state, IntPtr arg0, out IntPtr exception);
        }

        public struct FunctorOfVoidFromPermissionStatusAndString
        {
            public IntPtr _state;
            public FunctionDelegate _func;
            public DestroyDelegate _destroy;

            [UnmanagedFunctionPointer(CallingConvention.Cdecl)]
            public delegate void DestroyDelegate(IntPtr _state);

            [UnmanagedFunctionPointer(CallingConvention.Cdecl)]
            public delegate void FunctionDelegate(IntPtr state, PermissionStatus arg0, IntPtr arg1, out IntPtr exception);
        }

        public struct FunctorOfVoidFromRecordStatusAndString
        {
            public IntPtr _state;
            public FunctionDelegate _func;
            public DestroyDelegate _destroy;

            [UnmanagedFunctionPointer(CallingConvention.Cdecl)]
            public delegate void DestroyDelegate(IntPtr _state);

            [UnmanagedFunctionPointer(CallingConvention.Cdecl)]
            public delegate void FunctionDelegate(IntPtr state, RecordStatus arg0, IntPtr arg1, out IntPtr exception);
        }

        public struct FunctorOfVoidFromTargetAndBool
        {
            public IntPtr _state;
            public FunctionDelegate _func;
            public DestroyDelegate _destroy;

            [UnmanagedFunctionPointer(CallingConvention.Cdecl)]
            public delegate void DestroyDelegate(IntPtr _state);

            [UnmanagedFunctionPointer(CallingConvention.Cdecl)]
            public delegate void FunctionDelegate(IntPtr state, IntPtr arg0, [MarshalAs(UnmanagedType.I1)] bool arg1, out IntPtr exception);
        }

        public struct FunctorOfOutputFrameFromListOfOutputFrame
        {
            public IntPtr _state;
            public FunctionDelegate _func;
            public DestroyDelegate _destroy;

            [UnmanagedFunctionPointer(CallingConvention.Cdecl)]
            public delegate void DestroyDelegate(IntPtr _state);

            /// <summary>
            /// The only functor here with a result: the OutputFrame handle comes back through the
            /// out Return pointer, separate from exception.
            /// </summary>
            [UnmanagedFunctionPointer(CallingConvention.Cdecl)]
            public delegate void FunctionDelegate(IntPtr state, IntPtr arg0, out IntPtr Return, out IntPtr exception);
        }

        /// <summary>
        /// Embeds the whole functor struct rather than a pointer to it, so an absent callback still
        /// takes the space of _state, _func and _destroy after the flag.
        /// </summary>
        [StructLayout(LayoutKind.Sequential)]
        public struct OptionalOfFunctorOfVoid
        {
            [MarshalAs(UnmanagedType.I1)]
            public bool has_value;
            public FunctorOfVoid value;
        }

        [StructLayout(LayoutKind.Sequential)]
        public struct OptionalOfFunctorOfVoidFromBool
        {
            [MarshalAs(UnmanagedType.I1)]
            public bool has_value;
            public FunctorOfVoidFromBool value;
        }

        [StructLayout(LayoutKind.Sequential)]
        public struct OptionalOfFunctorOfVoidFromCameraState
        {
            [MarshalAs(UnmanagedType.I1)]
            public bool has_value;
            public FunctorOfVoidFromCameraState value;
        }

        [StructLayout(LayoutKind.Sequential)]
        public struct OptionalOfFunctorOfVoidFromCloudStatusAndListOfTarget
        {
            [MarshalAs(UnmanagedType.I1)]
            public bool has_value;
            public FunctorOfVoidFromCloudStatusAndListOfTarget value;
        }

        [StructLayout(LayoutKind.Sequential)]
        public struct OptionalOfFunctorOfVoidFromFeedbackFrame
        {
            [MarshalAs(UnmanagedType.I1)]
            public bool has_value;
            public FunctorOfVoidFromFeedbackFrame value;
        }

        [StructLayout(LayoutKind.Sequential)]
        public struct OptionalOfFunctorOfVoidFromInputFrame
        {
            [MarshalAs(UnmanagedType.I1)]
            public bool has_value;
            public FunctorOfVoidFromInputFrame value;
        }

        [StructLayout(LayoutKind.Sequential)]
        public struct OptionalOfFunctorOfVoidFromOutputFrame
        {
            [MarshalAs(UnmanagedType.I1)]
            public bool has_value;
            public FunctorOfVoidFromOutputFrame value;
        }

        [StructLayout(LayoutKind.Sequential)]
        public struct OptionalOfFunctorOfVoidFromPermissionStatusAndString
        {
            [MarshalAs(UnmanagedType.I1)]
            public bool has_value;
            public FunctorOfVoidFromPermissionStatusAndString value;
        }

        [StructLayout(LayoutKind.Sequential)]
        public struct OptionalOfFunctorOfVoidFromRecordStatusAndString
        {
            [MarshalAs(UnmanagedType.I1)]
            public bool has_value;
            public FunctorOfVoidFromRecordStatusAndString value;
        }

        [StructLayout(LayoutKind.Sequential)]
        public struct OptionalOfFunctorOfVoidFromVideoStatus
        {
            [MarshalAs(UnmanagedType.I1)]
            public bool has_value;
            public FunctorOfVoidFromVideoStatus value;
        }

        /// <summary>
        /// The attribute lets ahead-of-time Mono and IL2CPP builds expose this static method as a
        /// native function pointer. Such callbacks must be static, which is why the managed target
        /// travels in state instead of a closure.
        /// </summary>
        [AOT.MonoPInvokeCallback(typeof(FunctorOfVoidFromLogLevelAndString.FunctionDelegate))]
        public static void FunctorOfVoidFromLogLevelAndString_func(IntPtr/*void**/ state, LogLevel arg0, IntPtr/*std::string*/ arg1, out IntPtr/*std::string*/ exception)
        {
            // Set first so that a normal return reports no error; only the catch block replaces
            // it.
            exception = IntPtr.Zero;
            try
            {
                using (var ar = new Detail.AutoRelease())
                {
                    LogLevel _arg0 = arg0;
                    IntPtr/*std::string*/ _arg1 = arg1;
                    // _arg1 is both passed in and overwritten by the out result, so String_from_c
                    // receives the handle produced by easyar_String_copy, not the one the caller
                    // supplied.
                    easyar_String_copy(_arg1, out _arg1);
                    // ar is disposed when the using block closes, which is after the Action has
                    // run.
                    var sarg1 = String_from_c(ar, _arg1);
                    ((Action<LogLevel, string>)((GCHandle)state).Target)(_arg0, sarg1);
                }
            }
            catch (Exception e)
            {
                // Any exception from the conversion or the Action is caught here and turned into a
                // native string, so no managed exception unwinds through native frames. A throw
                // inside the logger, for example, yields its ToString text in exception.
                exception = String_to_c_inner(e.ToString());
            }
        }

        /// <summary>
        /// Frees the handle made in _to_c, so the Action becomes collectable. _func must not be
        /// called with this state afterwards, because the handle no longer refers to the Action.
        /// </summary>
        [AOT.MonoPInvokeCallback(typeof(FunctorOfVoidFromLogLevelAndString.DestroyDelegate))]
        public static void FunctorOfVoidFromLogLevelAndString_destroy(IntPtr/*void**/ _state)
        {
            ((GCHandle)_state).Free();
        }

        public static FunctorOfVoidFromLogLevelAndString FunctorOfVoidFromLogLevelAndString_to_c(Action<LogLevel, string> f)
        {
            // A null Action is rejected before any handle is allocated, so nothing is left to free
            // on that path.
            if (f == null) { throw new ArgumentNullException(); }
            // A Normal handle keeps the Action alive while only native code refers to it; without
            // it the GC could collect the delegate.
            var handle = GCHandle.Alloc(f, GCHandleType.Normal);
            // Each call makes a new handle, so each returned struct needs its own destroy call
            // before its handle is freed.
            return new FunctorOfVoidFromLogLevelAndString { _state = (IntPtr/*void**/)handle, _func = FunctorOfVoidFromLogLevelAndString_func, _destroy = FunctorOfVoidFromLogLevelAndString_destroy };
        }
    }
}
