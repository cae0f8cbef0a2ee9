/*
 * Holds a native handle together with the delegate that releases it and the delegate that yields a
 * handle for a copy. Release happens once, through Dispose or the finalizer, whichever runs first.
 * Subclasses implement CloneObject by calling the retainer and wrapping the result in a new object
 * of their own type with the same delegates.
 */
using System;
using System.Runtime.InteropServices;

namespace easyar
{
    /// <summary>
    /// <para xml:lang="en">The basic reference counting handle.</para>
    /// <para xml:lang="zh">基础的引用计数处理器.</para>
    /// </summary>
    public abstract class RefBase : IDisposable
    {
        internal RefBase(IntPtr cdata, Action<IntPtr> deleter, Retainer retainer)
        {
            this.cdata_ = cdata;
            this.deleter_ = deleter;
            this.retainer_ = retainer;
        }

        ~RefBase()
        {
            // Clearing the handle and both delegates after deleting makes any later Dispose or
            // finalizer run a no-op.
            if (cdata_ != IntPtr.Zero && deleter_!=null)
            {
                deleter_(cdata_);
                cdata_ = IntPtr.Zero;
                deleter_ = null;
                retainer_ = null;
            }
        }

        public void Dispose()
        {
            if (cdata_ != IntPtr.Zero && deleter_!=null)
            {
                deleter_(cdata_);
                cdata_ = IntPtr.Zero;
                deleter_ = null;
                retainer_ = null;
            }

            // The handle is already released at this point, so the finalizer would have nothing
            // left to do.
            GC.SuppressFinalize(this);
        }

        internal IntPtr cdata_;
        internal Action<IntPtr> deleter_;

        internal IntPtr cdata
        {
            get
            {
                // Any use after release throws here instead of handing a zero handle to native
                // code.
                if (cdata_ == IntPtr.Zero) { throw new ObjectDisposedException(GetType().FullName); }

                return cdata_;
            }
        }

        /// <summary>
        /// Takes the current handle and outputs the handle a clone will own.
        /// </summary>
        internal delegate void Retainer(IntPtr This, out IntPtr Return);

        internal Retainer retainer_;

        /// <summary>
        /// <para xml:lang="en">Clone method for implicit clone and dispose.</para>
        /// <para xml:lang="zh">克隆方法, 用于隐式自动克隆释放.</para>
        /// </summary>
        public RefBase Clone()
        {
            return (RefBase)CloneObject();
        }

        protected abstract object CloneObject();
    }

    internal static partial class Detail
    {
        public struct FunctorOfVoidFromVideoStatus
        {
            public IntPtr _state;
            public FunctionDelegate _func;
            public DestroyDelegate _destroy;

            /// <summary>
            /// Cdecl lets both delegate types be passed to native code as function pointers.
            /// </summary>
            [UnmanagedFunctionPointer(CallingConvention.Cdecl)]
            public delegate void DestroyDelegate(IntPtr _state);

            [UnmanagedFunctionPointer(CallingConvention.Cdecl)]
            public delegate void FunctionDelegate(IntPtr state, VideoStatus arg0, out IntPtr exception);
        }
    }
}
