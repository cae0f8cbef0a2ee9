/*
 * Converts values between managed objects and native handles, and wraps managed delegates as
 * native callbacks. Outgoing conversions pin a managed array, give native code a begin/end byte
 * range to copy from, and queue the new native object's destructor on the caller's AutoRelease so
 * it is freed when that call's using block ends. Incoming conversions queue the native container
 * for release as well, and retain each object element before wrapping it. Each returned wrapper
 * therefore owns its own reference. Callback wrappers keep the delegate alive through a GCHandle
 * that the native destroy callback frees, and they return exceptions as native strings instead of
 * throwing.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using System.Runtime.InteropServices;

namespace easyar
{
    internal static partial class Detail
    {
        /// <summary>
        /// Passes UTF-8 bytes as a [data, end) range with no terminator; for example, "é" is 2
        /// bytes, so end = data + 2. The returned native string is released when ar is disposed.
        /// </summary>
        public static IntPtr/*String*/ String_to_c(Detail.AutoRelease ar, string s)
        {
            // A null string throws ArgumentNullException before anything is allocated.
            if (s == null) { throw new ArgumentNullException(); }
            var __bytes__ = System.Text.Encoding.UTF8.GetBytes(s);
            // The bytes are pinned so the address handed to native code cannot move while the
            // collector runs. The pin is freed in finally right after easyar_String_from_utf8
            // returns, so that call is the only one that may use the address.
            var __pinned_bytes__ = GCHandle.Alloc(__bytes__, GCHandleType.Pinned);
            try
            {
                var __ptr0__ = Marshal.UnsafeAddrOfPinnedArrayElement(__bytes__, 0);
                var data = __ptr0__; var end = new IntPtr(__ptr0__.ToInt64() + __bytes__.Length);
                IntPtr/*String*/ __ptr__ = IntPtr.Zero;
                easyar_String_from_utf8(data, end, out __ptr__);
                return ar.Add(__ptr__, easyar_String__dtor);
            }
            finally { __pinned_bytes__.Free(); }
        }
        /// <summary>
        /// Same conversion as String_to_c, but nothing is queued for release, so the caller owns
        /// the native string and it outlives every AutoRelease scope.
        /// </summary>
        public static IntPtr/*String*/ String_to_c_inner(string s)
        {
            if (s == null) { throw new ArgumentNullException(); }
            var __bytes__ = System.Text.Encoding.UTF8.GetBytes(s);
            var __pinned_bytes__ = GCHandle.Alloc(__bytes__, GCHandleType.Pinned);
            try
            {
                var __ptr0__ = Marshal.UnsafeAddrOfPinnedArrayElement(__bytes__, 0);
                var data = __ptr0__; var end = new IntPtr(__ptr0__.ToInt64() + __bytes__.Length);
                IntPtr/*String*/ __ptr__ = IntPtr.Zero;
                easyar_String_from_utf8(data, end, out __ptr__);
                return __ptr__;
            }
            finally { __pinned_bytes__.Free(); }
        }

        /// <summary>
        /// Takes ownership of ptr: its destructor is queued on ar before any bytes are read, so the
        /// string is freed when ar is disposed even if decoding throws.
        /// </summary>
        public static string String_from_c(Detail.AutoRelease ar, IntPtr/*String*/ ptr)
        {
            if (ptr == IntPtr.Zero) { throw new ArgumentNullException(); }
            ar.Add(ptr, easyar_String__dtor);
            var __byte_begin__ = easyar_String_begin(ptr);
            var __byte_end__ = easyar_String_end(ptr);
            // The length is end minus begin in bytes, cast to int; a zero-length range gives a
            // zero-length array, and Marshal.Copy then copies nothing.
            var __bytes__ = new byte[(int)(__byte_end__.ToInt64() - __byte_begin__.ToInt64())];
            System.Runtime.InteropServices.Marshal.Copy(__byte_begin__, __bytes__, 0, __bytes__.Length);
            return System.Text.Encoding.UTF8.GetString(__bytes__);
        }

        /// <summary>
        /// Does not free ptr; it only reads the bytes up to the first zero byte.
        /// </summary>
        public static string String_from_cstring(IntPtr/*uint8_t*/ ptr)
        {
            if (ptr == IntPtr.Zero) { throw new ArgumentNullException(); }
            int length = 0;
            // Scans byte by byte for the zero terminator; for the bytes 'a','b',0 the length is 2.
            while (Marshal.ReadByte(ptr, length) != 0) { ++length; }
            var bytes = new byte[length];
            Marshal.Copy(ptr, bytes, 0, length);
            return System.Text.Encoding.UTF8.GetString(bytes);
        }

        /// <summary>
        /// The wrapper class is chosen from the type name the native object reports, not from T, so
        /// a handle whose native type is more derived comes back as that derived wrapper. The final
        /// cast to T throws InvalidCastException if the registered constructor builds an unrelated
        /// type.
        /// </summary>
        public static T Object_from_c<T>(IntPtr ptr, Func<IntPtr, IntPtr> typeNameGetter)
        {
            if (ptr == IntPtr.Zero) { throw new ArgumentNullException(); }
            var typeptr = typeNameGetter(ptr);
            var typenameinst = String_from_cstring(typeptr);
            // An unregistered type name throws InvalidOperationException before any wrapper is
            // created.
            if (!TypeNameToConstructor.ContainsKey(typenameinst)) { throw new InvalidOperationException("ConstructorNotExistForType"); }
            return (T)TypeNameToConstructor[typenameinst](ptr);
        }

        /// <summary>
        /// Applies f to v, which lets a statement lambda be used as an expression inside Select and
        /// the element conversions below.
        /// </summary>
        public static TValue map<TKey, TValue>(this TKey v, Func<TKey, TValue> f)
        {
            return f(v);
        }

        /// <summary>
        /// Native entry point for an Action; state is the GCHandle made in FunctorOfVoid_to_c.
        /// </summary>
        [AOT.MonoPInvokeCallback(typeof(FunctorOfVoid.FunctionDelegate))]
        public static void FunctorOfVoid_func(IntPtr/*void**/ state, out IntPtr/*std::string*/ exception)
        {
            // The exception slot stays IntPtr.Zero on success, and it is set only in the catch
            // below.
            exception = IntPtr.Zero;
            try
            {
                using (new Detail.AutoRelease())
                {
                    ((Action)((GCHandle)state).Target)();
                }
            }
            catch (Exception e)
            {
                // Every exception is caught, so none unwinds into native frames. The message
                // string is not queued on any AutoRelease, so it is still allocated when native
                // code reads it.
                exception = String_to_c_inner(e.ToString());
            }
        }

        /// <summary>
        /// Frees the GCHandle; after this, state must not be used again and the delegate may be
        /// collected.
        /// </summary>
        [AOT.MonoPInvokeCallback(typeof(FunctorOfVoid.DestroyDelegate))]
        public static void FunctorOfVoid_destroy(IntPtr/*void**/ _state)
        {
            ((GCHandle)_state).Free();
        }

        public static FunctorOfVoid FunctorOfVoid_to_c(Action f)
        {
            if (f == null) { throw new ArgumentNullException(); }
            // A Normal handle keeps f reachable while only native code refers to it. Only _destroy
            // frees the handle, so a functor that native code never destroys keeps f alive.
            var handle = GCHandle.Alloc(f, GCHandleType.Normal);
            return new FunctorOfVoid { _state = (IntPtr/*void**/)handle, _func = FunctorOfVoid_func, _destroy = FunctorOfVoid_destroy };
        }

        /// <summary>
        /// Builds a native list from the wrappers' handles. The wrappers themselves are neither
        /// disposed nor changed.
        /// </summary>
        public static IntPtr/*std::vector<easyar::Optional<easyar::ObjectTarget>>*/ ListOfObjectTarget_to_c(Detail.AutoRelease ar, List<ObjectTarget> l)
        {
            if (l == null) { throw new ArgumentNullException(); }
            var __array__ = l.Select(e => e.cdata).ToArray();
            var __pinned_array__ = GCHandle.Alloc(__array__, GCHandleType.Pinned);
            try
            {
                var __ptr0__ = Marshal.UnsafeAddrOfPinnedArrayElement(__array__, 0);
                // Each array slot holds one IntPtr, so end = begin + IntPtr.Size × count; for
                // example, 3 targets in a 64-bit process span 24 bytes.
                var begin = __ptr0__; var end = new IntPtr(__ptr0__.ToInt64() + IntPtr.Size * __array__.Length);
                IntPtr/*std::vector<easyar::Optional<easyar::ObjectTarget>>*/ __ptr__ = IntPtr.Zero;
                easyar_ListOfObjectTarget__ctor(begin, end, out __ptr__);
                return ar.Add(__ptr__, easyar_ListOfObjectTarget__dtor);
            }
            finally { __pinned_array__.Free(); }
        }

        /// <summary>
        /// Takes ownership of the native list and queues its destructor on ar. Each element is
        /// retained before wrapping, so every wrapper stays valid after the list is released and
        /// must be disposed by the caller.
        /// </summary>
        public static List<ObjectTarget> ListOfObjectTarget_from_c(Detail.AutoRelease ar, IntPtr/*std::vector<easyar::Optional<easyar::ObjectTarget>>*/ l)
        {
            if (l == IntPtr.Zero) { throw new ArgumentNullException(); }
            ar.Add(l, easyar_ListOfObjectTarget__dtor);
            int size = easyar_ListOfObjectTarget_size(l);
            List<ObjectTarget> r = new List<ObjectTarget>();
            // Capacity is set to the native size up front, so adding size items never reallocates.
            r.Capacity = size;
            for (int i = 0; i < size; ++i)
            {
                IntPtr/*easyar::Optional<easyar::ObjectTarget>*/ e = easyar_ListOfObjectTarget_at(l, i);
                // retain writes the retained handle back into e, and Object_from_c wraps that
                // handle rather than the list's own.
                easyar_ObjectTarget__retain(e, out e);
                r.Add(Object_from_c<ObjectTarget>(e, easyar_ObjectTarget__typeName));
            }
            return r;
        }

        /// <summary>
        /// Elements are copied by value into the pinned array, so the range length uses the
        /// marshalled size of Vec3F rather than IntPtr.Size.
        /// </summary>
        public static IntPtr/*std::vector<easyar::Vec3F>*/ ListOfVec3F_to_c(Detail.AutoRelease ar, List<Vec3F> l)
        {
            if (l == null) { throw new ArgumentNullException(); }
            var __array__ = l.Select(e => e).ToArray();
            var __pinned_array__ = GCHandle.Alloc(__array__, GCHandleType.Pinned);
            try
            {
                var __ptr0__ = Marshal.UnsafeAddrOfPinnedArrayElement(__array__, 0);
                var begin = __ptr0__; var end = new IntPtr(__ptr0__.ToInt64() + Marshal.SizeOf(typeof(Vec3F)) * __array__.Length);
                IntPtr/*std::vector<easyar::Vec3F>*/ __ptr__ = IntPtr.Zero;
                easyar_ListOfVec3F__ctor(begin, end, out __ptr__);
                return ar.Add(__ptr__, easyar_ListOfVec3F__dtor);
            }
            finally { __pinned_array__.Free(); }
        }

        /// <summary>
        /// Elements are structs copied out by value, so nothing is retained; only the native list
        /// is queued for release.
        /// </summary>
        public static List<Vec3F> ListOfVec3F_from_c(Detail.AutoRelease ar, IntPtr/*std::vector<easyar::Vec3F>*/ l)
        {
            if (l == IntPtr.Zero) { throw new ArgumentNullException(); }
            ar.Add(l, easyar_ListOfVec3F__dtor);
            int size = easyar_ListOfVec3F_size(l);
            List<Vec3F> r = new List<Vec3F>();
            r.Capacity = size;
            for (int i = 0; i < size; ++i)
            {
                Vec3F/*easyar::Vec3F*/ e = easyar_ListOfVec3F_at(l, i);
                r.Add(e);
            }
            return r;
        }

        /// <summary>
        /// Same handle-list layout as ListOfObjectTarget_to_c: one IntPtr per element, released
        /// with ar.
        /// </summary>
        public static IntPtr/*std::vector<easyar::Optional<easyar::TargetInstance>>*/ ListOfTargetInstance_to_c(Detail.AutoRelease ar, List<TargetInstance> l)
        {
            if (l == null) { throw new ArgumentNullException(); }
            var __array__ = l.Select(e => e.cdata).ToArray();
            var __pinned_array__ = GCHandle.Alloc(__array__, GCHandleType.Pinned);
            try
            {
                var __ptr0__ = Marshal.UnsafeAddrOfPinnedArrayElement(__array__, 0);
                var begin = __ptr0__; var end = new IntPtr(__ptr0__.ToInt64() + IntPtr.Size * __array__.Length);
                IntPtr/*std::vector<easyar::Optional<easyar::TargetInstance>>*/ __ptr__ = IntPtr.Zero;
                easyar_ListOfTargetInstance__ctor(begin, end, out __ptr__);
                return ar.Add(__ptr__, easyar_ListOfTargetInstance__dtor);
            }
            finally { __pinned_array__.Free(); }
        }

        /// <summary>
        /// Same ownership rule as ListOfObjectTarget_from_c: the list is released with ar, and each
        /// element is retained and owned by its wrapper.
        /// </summary>
        public static List<TargetInstance> ListOfTargetInstance_from_c(Detail.AutoRelease ar, IntPtr/*std::vector<easyar::Optional<easyar::TargetInstance>>*/ l)
        {
            if (l == IntPtr.Zero) { throw new ArgumentNullException(); }
            ar.Add(l, easyar_ListOfTargetInstance__dtor);
            int size = easyar_ListOfTargetInstance_size(l);
            List<TargetInstance> r = new List<TargetInstance>();
            r.Capacity = size;
            for (int i = 0; i < size; ++i)
            {
                IntPtr/*easyar::Optional<easyar::TargetInstance>*/ e = easyar_ListOfTargetInstance_at(l, i);
                easyar_TargetInstance__retain(e, out e);
                r.Add(Object_from_c<TargetInstance>(e, easyar_TargetInstance__typeName));
            }
            return r;
        }

        public static IntPtr/*std::vector<easyar::Optional<easyar::FrameFilterResult>>*/ ListOfOptionalOfFrameFilterResult_to_c(Detail.AutoRelease ar, List<Optional<FrameFilterResult>> l)
        {
            if (l == null) { throw new ArgumentNullException(); }
            // Each Optional becomes a struct: an empty entry gets has_value false and a zero
            // handle, and a present entry gets the wrapper's handle.
            var __array__ = l.Select(e => map(e, p => { if (!p.OnSome) { return new OptionalOfFrameFilterResult { has_value = false, value = default(IntPtr) }; } return new OptionalOfFrameFilterResult { has_value = true, value = p.Value.cdata }; })).ToArray();
            var __pinned_array__ = GCHandle.Alloc(__array__, GCHandleType.Pinned);
            try
            {
                var __ptr0__ = Marshal.UnsafeAddrOfPinnedArrayElement(__array__, 0);
                // The struct carries the flag as well as the handle, so its marshalled size, not
                // IntPtr.Size, sets the byte length.
                var begin = __ptr0__; var end = new IntPtr(__ptr0__.ToInt64() + Marshal.SizeOf(typeof(OptionalOfFrameFilterResult)) * __array__.Length);
                IntPtr/*std::vector<easyar::Optional<easyar::FrameFilterResult>>*/ __ptr__ = IntPtr.Zero;
                easyar_ListOfOptionalOfFrameFilterResult__ctor(begin, end, out __ptr__);
                return ar.Add(__ptr__, easyar_ListOfOptionalOfFrameFilterResult__dtor);
            }
            finally { __pinned_array__.Free(); }
        }

        /// <summary>
        /// Only entries with has_value are retained and wrapped, and empty entries become
        /// Optional.Empty. The result therefore has the same length and order as the native list.
        /// </summary>
        public static List<Optional<FrameFilterResult>> ListOfOptionalOfFrameFilterResult_from_c(Detail.AutoRelease ar, IntPtr/*std::vector<easyar::Optional<easyar::FrameFilterResult>>*/ l)
        {
            if (l == IntPtr.Zero) { throw new ArgumentNullException(); }
            ar.Add(l, easyar_ListOfOptionalOfFrameFilterResult__dtor);
            int size = easyar_ListOfOptionalOfFrameFilterResult_size(l);
            List<Optional<FrameFilterResult>> r = new List<Optional<FrameFilterResult>>();
            r.Capacity = size;
            for (int i = 0; i < size; ++i)
            {
                OptionalOfFrameFilterResult/*easyar::Optional<easyar::FrameFilterResult>*/ e = easyar_ListOfOptionalOfFrameFilterResult_at(l, i);
                // retain writes into e.value of the local struct copy, which the map on the next
                // line reads.
                if (e.has_value) { easyar_FrameFilterResult__retain(e.value, out e.value); }
                r.Add(map(e, p => p.has_value ? (Optional<FrameFilterResult>)Object_from_c<easyar.FrameFilterResult>(p.value, easyar_FrameFilterResult__typeName) : Optional<FrameFilterResult>.Empty));
            }
            return r;
        }

        /// <summary>
        /// Native entry point for Action&lt;OutputFrame&gt;; state is the GCHandle made in
        /// FunctorOfVoidFromOutputFrame_to_c.
        /// </summary>
        [AOT.MonoPInvokeCallback(typeof(FunctorOfVoidFromOutputFrame.FunctionDelegate))]
        public static void FunctorOfVoidFromOutputFrame_func(IntPtr/*void**/ state, IntPtr/*easyar::OutputFrame*/ arg0, out IntPtr/*std::string*/ exception)
        {
            exception = IntPtr.Zero;
            try
            {
                using (var __ar__ = new Detail.AutoRelease())
                {
                    IntPtr/*easyar::OutputFrame*/ _arg0 = arg0;
                    // The frame handle belongs to the caller, so it is retained before wrapping to
                    // give the wrapper its own reference.
                    easyar_OutputFrame__retain(_arg0, out _arg0);
                    var sarg0 = Object_from_c<OutputFrame>(_arg0, easyar_OutputFrame__typeName);
                    // Dispose is queued so the wrapper is released when the using block ends,
                    // right after the delegate returns; the delegate must not keep the frame.
                    __ar__.Add(sarg0.Dispose);
                    ((Action<OutputFrame>)((GCHandle)state).Target)(sarg0);
                }
            }
            catch (Exception e)
            {
                exception = String_to_c_inner(e.ToString());
            }
        }

        [AOT.MonoPInvokeCallback(typeof(FunctorOfVoidFromOutputFrame.DestroyDelegate))]
        public static void FunctorOfVoidFromOutputFrame_destroy(IntPtr/*void**/ _state)
        {
            ((GCHandle)_state).Free();
        }

        /// <summary>
        /// Same handle pattern as FunctorOfVoid_to_c, freed only by
        /// FunctorOfVoidFromOutputFrame_destroy.
        /// </summary>
        public static FunctorOfVoidFromOutputFrame FunctorOfVoidFromOutputFrame_to_c(Action<OutputFrame> f)
        {
            if (f == null) { throw new ArgumentNullException(); }
            var handle = GCHandle.Alloc(f, GCHandleType.Normal);
            return new FunctorOfVoidFromOutputFrame { _state = (IntPtr/*void**/)handle, _func = FunctorOfVoidFromOutputFrame_func, _destroy = FunctorOfVoidFromOutputFrame_destroy };
        }

        /// <summary>
        /// Native entry point for Action&lt;Target, bool&gt;; the Target argument follows the same
        /// retain-then-dispose rule as the frame callback.
        /// </summary>
        [AOT.MonoPInvokeCallback(typeof(FunctorOfVoidFromTargetAndBool.FunctionDelegate))]
        public static void FunctorOfVoidFromTargetAndBool_func(IntPtr/*void**/ state, IntPtr/*easyar::Target*/ arg0, bool arg1, out IntPtr/*std::string*/ exception)
        {
            exception = IntPtr.Zero;
            try
            {
                using (var __ar__ = new Detail.AutoRelease())
                {
                    IntPtr/*easyar::Target*/ _arg0 = arg0;
                    easyar_Target__retain(_arg0, out _arg0);
                    var sarg0 = Object_from_c<Target>(_arg0, easyar_Target__typeName);
                    // The Target wrapper is disposed after the delegate returns, so a delegate
                    // that keeps the Target ends up holding a disposed wrapper.
                    __ar__.Add(sarg0.Dispose);
                    Boolean/*bool*/ _arg1 = arg1;
                    ((Action<Target, bool>)((GCHandle)state).Target)(sarg0, (bool)_arg1);
                }
            }
            catch (Exception e)
            {
                exception = String_to_c_inner(e.ToString());
            }
        }

        [AOT.MonoPInvokeCallback(typeof(FunctorOfVoidFromTargetAndBool.DestroyDelegate))]
        public static void FunctorOfVoidFromTargetAndBool_destroy(IntPtr/*void**/ _state)
        {
            ((GCHandle)_state).Free();
        }

        /// <summary>
        /// Same handle pattern as FunctorOfVoid_to_c, freed only by
        /// FunctorOfVoidFromTargetAndBool_destroy.
        /// </summary>
        public static FunctorOfVoidFromTargetAndBool FunctorOfVoidFromTargetAndBool_to_c(Action<Target, bool> f)
        {
            if (f == null) { throw new ArgumentNullException(); }
            var handle = GCHandle.Alloc(f, GCHandleType.Normal);
            return new FunctorOfVoidFromTargetAndBool { _state = (IntPtr/*void**/)handle, _func = FunctorOfVoidFromTargetAndBool_func, _destroy = FunctorOfVoidFromTargetAndBool_destroy };
        }

        /// <summary>
        /// Same handle-list layout as ListOfObjectTarget_to_c.
        /// </summary>
        public static IntPtr/*std::vector<easyar::Target>*/ ListOfTarget_to_c(Detail.AutoRelease ar, List<Target> l)
        {
            if (l == null) { throw new ArgumentNullException(); }
            var __array__ = l.Select(e => e.cdata).ToArray();
            var __pinned_array__ = GCHandle.Alloc(__array__, GCHandleType.Pinned);
            try
            {
                var __ptr0__ = Marshal.UnsafeAddrOfPinnedArrayElement(__array__, 0);
                var begin = __ptr0__; var end = new IntPtr(__ptr0__.ToInt64() + IntPtr.Size * __array__.Length);
                IntPtr/*std::vector<easyar::Target>*/ __ptr__ = IntPtr.Zero;
                easyar_ListOfTarget__ctor(begin, end, out __ptr__);
                return ar.Add(__ptr__, easyar_ListOfTarget__dtor);
            }
            finally { __pinned_array__.Free(); }
        }

        /// <summary>
        /// Same ownership rule as the other object lists: the caller disposes each returned Target.
        /// </summary>
        public static List<Target> ListOfTarget_from_c(Detail.AutoRelease ar, IntPtr/*std::vector<easyar::Target>*/ l)
        {
            if (l == IntPtr.Zero) { throw new ArgumentNullException(); }
            ar.Add(l, easyar_ListOfTarget__dtor);
            int size = easyar_ListOfTarget_size(l);
            List<Target> r = new List<Target>();
            r.Capacity = size;
            for (int i = 0; i < size; ++i)
            {
                IntPtr/*easyar::Target*/ e = easyar_ListOfTarget_at(l, i);
                easyar_Target__retain(e, out e);
                r.Add(Object_from_c<Target>(e, easyar_Target__typeName));
            }
            return r;
        }

        /// <summary>
        /// Same handle-list layout as ListOfObjectTarget_to_c.
        /// </summary>
        public static IntPtr/*std::vector<easyar::Optional<easyar::CADTarget>>*/ ListOfCADTarget_to_c(Detail.AutoRelease ar, List<CADTarget> l)
        {
            if (l == null) { throw new ArgumentNullException(); }
            var __array__ = l.Select(e => e.cdata).ToArray();
            var __pinned_array__ = GCHandle.Alloc(__array__, GCHandleType.Pinned);
            try
            {
                var __ptr0__ = Marshal.UnsafeAddrOfPinnedArrayElement(__array__, 0);
                var begin = __ptr0__; var end = new IntPtr(__ptr0__.ToInt64() + IntPtr.Size * __array__.Length);
                IntPtr/*std::vector<easyar::Optional<easyar::CADTarget>>*/ __ptr__ = IntPtr.Zero;
                easyar_ListOfCADTarget__ctor(begin, end, out __ptr__);
                return ar.Add(__ptr__, easyar_ListOfCADTarget__dtor);
            }
            finally { __pinned_array__.Free(); }
        }

        /// <summary>
        /// Same ownership rule as ListOfObjectTarget_from_c.
        /// </summary>
        public static List<CADTarget> ListOfCADTarget_from_c(Detail.AutoRelease ar, IntPtr/*std::vector<easyar::Optional<easyar::CADTarget>>*/ l)
        {
            if (l == IntPtr.Zero) { throw new ArgumentNullException(); }
            ar.Add(l, easyar_ListOfCADTarget__dtor);
            int size = easyar_ListOfCADTarget_size(l);
            List<CADTarget> r = new List<CADTarget>();
            r.Capacity = size;
            for (int i = 0; i < size; ++i)
            {
                IntPtr/*easyar::Optional<easyar::CADTarget>*/ e = easyar_ListOfCADTarget_at(l, i);
                easyar_CADTarget__retain(e, out e);
                r.Add(Object_from_c<CADTarget>(e, easyar_CADTarget__typeName));
            }
            return r;
        }

        /// <summary>
        /// Native entry point for Action&lt;CloudStatus, List&lt;Target&gt;&gt;; the status enum is
        /// passed through unchanged.
        /// </summary>
        [AOT.MonoPInvokeCallback(typeof(FunctorOfVoidFromCloudStatusAndListOfTarget.FunctionDelegate))]
        public static void FunctorOfVoidFromCloudStatusAndListOfTarget_func(IntPtr/*void**/ state, CloudStatus arg0, IntPtr/*std::vector<easyar::Target>*/ arg1, out IntPtr/*std::string*/ exception)
        {
            exception = IntPtr.Zero;
            try
            {
                using (var ar = new Detail.AutoRelease())
                {
                    CloudStatus _arg0 = arg0;
                    IntPtr/*std::vector<easyar::Target>*/ _arg1 = arg1;
                    // copy writes a new list handle into _arg1 that this call owns, and the
                    // caller's arg1 is left untouched.
                    easyar_ListOfTarget_copy(_arg1, out _arg1);
                    var sarg1 = ListOfTarget_from_c(ar, _arg1);
                    // Each Target's Dispose is queued after the list destructor. In reverse order,
                    // the targets are therefore disposed first, last one first, and the copied
                    // list last, all after the delegate returns.
                    sarg1.ForEach(_v0_ => { ar.Add(_v0_.Dispose); });
                    ((Action<CloudStatus, List<Target>>)((GCHandle)state).Target)(_arg0, sarg1);
                }
            }
            catch (Exception e)
            {
                exception = String_to_c_inner(e.ToString());
            }
        }

        [AOT.MonoPInvokeCallback(typeof(FunctorOfVoidFromCloudStatusAndListOfTarget.DestroyDelegate))]
        public static void FunctorOfVoidFromCloudStatusAndListOfTarget_destroy(IntPtr/*void**/ _state)
        {
            ((GCHandle)_state).Free();
        }

        /// <summary>
        /// Same handle pattern as FunctorOfVoid_to_c, freed only by
        /// FunctorOfVoidFromCloudStatusAndListOfTarget_destroy.
        /// </summary>
        public static FunctorOfVoidFromCloudStatusAndListOfTarget FunctorOfVoidFromCloudStatusAndListOfTarget_to_c(Action<CloudStatus, List<Target>> f)
        {
            if (f == null) { throw new ArgumentNullException(); }
            var handle = GCHandle.Alloc(f, GCHandleType.Normal);
            return new FunctorOfVoidFromCloudStatusAndListOfTarget { _state = (IntPtr/*void**/)handle, _func = FunctorOfVoidFromCloudStatusAndListOfTarget_func, _destroy = FunctorOfVoidFromCloudStatusAndListOfTarget_destroy };
        }

        /// <summary>
        /// BlockInfo values are copied by value, so the range length uses the struct's marshalled
        /// size.
        /// </summary>
        public static IntPtr/*std::vector<easyar::BlockInfo>*/ ListOfBlockInfo_to_c(Detail.AutoRelease ar, List<BlockInfo> l)
        {
            if (l == null) { throw new ArgumentNullException(); }
            var __array__ = l.Select(e => e).ToArray();
            var __pinned_array__ = GCHandle.Alloc(__array__, GCHandleType.Pinned);
            try
            {
                var __ptr0__ = Marshal.UnsafeAddrOfPinnedArrayElement(__array__, 0);
                var begin = __ptr0__; var end = new IntPtr(__ptr0__.ToInt64() + Marshal.SizeOf(typeof(BlockInfo)) * __array__.Length);
                IntPtr/*std::vector<easyar::BlockInfo>*/ __ptr__ = IntPtr.Zero;
                easyar_ListOfBlockInfo__ctor(begin, end, out __ptr__);
                return ar.Add(__ptr__, easyar_ListOfBlockInfo__dtor);
            }
            finally { __pinned_array__.Free(); }
        }

        /// <summary>
        /// Struct elements are copied out by value, with no retain; only the list is queued for
        /// release.
        /// </summary>
        public static List<BlockInfo> ListOfBlockInfo_from_c(Detail.AutoRelease ar, IntPtr/*std::vector<easyar::BlockInfo>*/ l)
        {
            if (l == IntPtr.Zero) { throw new ArgumentNullException(); }
            ar.Add(l, easyar_ListOfBlockInfo__dtor);
            int size = easyar_ListOfBlockInfo_size(l);
            List<BlockInfo> r = new List<BlockInfo>();
            r.Capacity = size;
            for (int i = 0; i < size; ++i)
            {
                BlockInfo/*easyar::BlockInfo*/ e = easyar_ListOfBlockInfo_at(l, i);
                r.Add(e);
            }
            return r;
        }

        /// <summary>
        /// Native entry point for Action&lt;InputFrame&gt;, built the same way as the OutputFrame
        /// callback.
        /// </summary>
        [AOT.MonoPInvokeCallback(typeof(FunctorOfVoidFromInputFrame.FunctionDelegate))]
        public static void FunctorOfVoidFromInputFrame_func(IntPtr/*void**/ state, IntPtr/*easyar::InputFrame*/ arg0, out IntPtr/*std::string*/ exception)
        {
            exception = IntPtr.Zero;
            try
            {
                using (var __ar__ = new Detail.AutoRelease())
                {
                    IntPtr/*easyar::InputFrame*/ _arg0 = arg0;
                    easyar_InputFrame__retain(_arg0, out _arg0);
                    var sarg0 = Object_from_c<InputFrame>(_arg0, easyar_InputFrame__typeName);
                    // The frame wrapper is released right after the delegate returns, so the
                    // delegate must not keep it.
                    __ar__.Add(sarg0.Dispose);
                    ((Action<InputFrame>)((GCHandle)state).Target)(sarg0);
                }
            }
            catch (Exception e)
            {
                exception = String_to_c_inner(e.ToString());
            }
        }

        [AOT.MonoPInvokeCallback(typeof(FunctorOfVoidFromInputFrame.DestroyDelegate))]
        public static void FunctorOfVoidFromInputFrame_destroy(IntPtr/*void**/ _state)
        {
            ((GCHandle)_state).Free();
        }

        /// <summary>
        /// Same handle pattern as FunctorOfVoid_to_c, freed only by
        /// FunctorOfVoidFromInputFrame_destroy.
        /// </summary>
        public static FunctorOfVoidFromInputFrame FunctorOfVoidFromInputFrame_to_c(Action<InputFrame> f)
        {
            if (f == null) { throw new ArgumentNullException(); }
            var handle = GCHandle.Alloc(f, GCHandleType.Normal);
            return new FunctorOfVoidFromInputFrame { _state = (IntPtr/*void**/)handle, _func = FunctorOfVoidFromInputFrame_func, _destroy = FunctorOfVoidFromInputFrame_destroy };
        }

        /// <summary>
        /// Same handle-list layout as ListOfObjectTarget_to_c.
        /// </summary>
        public static IntPtr/*std::vector<easyar::Optional<easyar::ImageTarget>>*/ ListOfImageTarget_to_c(Detail.AutoRelease ar, List<ImageTarget> l)
        {
            if (l == null) { throw new ArgumentNullException(); }
            var __array__ = l.Select(e => e.cdata).ToArray();
            var __pinned_array__ = GCHandle.Alloc(__array__, GCHandleType.Pinned);
            try
            {
                var __ptr0__ = Marshal.UnsafeAddrOfPinnedArrayElement(__array__, 0);
                var begin = __ptr0__; var end = new IntPtr(__ptr0__.ToInt64() + IntPtr.Size * __array__.Length);
                IntPtr/*std::vector<easyar::Optional<easyar::ImageTarget>>*/ __ptr__ = IntPtr.Zero;
                easyar_ListOfImageTarget__ctor(begin, end, out __ptr__);
                return ar.Add(__ptr__, easyar_ListOfImageTarget__dtor);
            }
            finally { __pinned_array__.Free(); }
        }

        /// <summary>
        /// Same ownership rule as ListOfObjectTarget_from_c.
        /// </summary>
        public static List<ImageTarget> ListOfImageTarget_from_c(Detail.AutoRelease ar, IntPtr/*std::vector<easyar::Optional<easyar::ImageTarget>>*/ l)
        {
            if (l == IntPtr.Zero) { throw new ArgumentNullException(); }
            ar.Add(l, easyar_ListOfImageTarget__dtor);
            int size = easyar_ListOfImageTarget_size(l);
            List<ImageTarget> r = new List<ImageTarget>();
            r.Capacity = size;
            for (int i = 0; i < size; ++i)
            {
                IntPtr/*easyar::Optional<easyar::ImageTarget>*/ e = easyar_ListOfImageTarget_at(l, i);
                easyar_ImageTarget__retain(e, out e);
                r.Add(Object_from_c<ImageTarget>(e, easyar_ImageTarget__typeName));
            }
            return r;
        }

        /// <summary>
        /// Same handle-list layout as ListOfObjectTarget_to_c.
        /// </summary>
        public static IntPtr/*std::vector<easyar::Optional<easyar::Image>>*/ ListOfImage_to_c(Detail.AutoRelease ar, List<Image> l)
        {
            if (l == null) { throw new ArgumentNullException(); }
            var __array__ = l.Select(e => e.cdata).ToArray();
            var __pinned_array__ = GCHandle.Alloc(__array__, GCHandleType.Pinned);
            try
            {
                var __ptr0__ = Marshal.UnsafeAddrOfPinnedArrayElement(__array__, 0);
                var begin = __ptr0__; var end = new IntPtr(__ptr0__.ToInt64() + IntPtr.Size * __array__.Length);
                IntPtr/*std::vector<easyar::Optional<easyar::Image>>*/ __ptr__ = IntPtr.Zero;
                easyar_ListOfImage__ctor(begin, end, out __ptr__);
                return ar.Add(__ptr__, easyar_ListOfImage__dtor);
            }
            finally { __pinned_array__.Free(); }
        }

        /// <summary>
        /// Same ownership rule as ListOfObjectTarget_from_c.
        /// </summary>
        public static List<Image> ListOfImage_from_c(Detail.AutoRelease ar, IntPtr/*std::vector<easyar::Optional<easyar::Image>>*/ l)
        {
            if (l == IntPtr.Zero) { throw new ArgumentNullException(); }
            ar.Add(l, easyar_ListOfImage__dtor);
            int size = easyar_ListOfImage_size(l);
            List<Image> r = new List<Image>();
            r.Capacity = size;
            for (int i = 0; i < size; ++i)
            {
                IntPtr/*easyar::Optional<easyar::Image>*/ e = easyar_ListOfImage_at(l, i);
                easyar_Image__retain(e, out e);
                r.Add(Object_from_c<Image>(e, easyar_Image__typeName));
            }
            return r;
        }

        /// <summary>
        /// Native entry point for Action&lt;PermissionStatus, string&gt;; the status enum is passed
        /// through unchanged.
        /// </summary>
        [AOT.MonoPInvokeCallback(typeof(FunctorOfVoidFromPermissionStatusAndString.FunctionDelegate))]
        public static void FunctorOfVoidFromPermissionStatusAndString_func(IntPtr/*void**/ state, PermissionStatus arg0, IntPtr/*std::string*/ arg1, out IntPtr/*std::string*/ exception)
        {
            exception = IntPtr.Zero;
            try
            {
                using (var ar = new Detail.AutoRelease())
                {
                    PermissionStatus _arg0 = arg0;
                    IntPtr/*std::string*/ _arg1 = arg1;
                    // The native string argument is copied first, so this call owns the copy and
                    // the caller's string is left untouched.
                    easyar_String_copy(_arg1, out _arg1);
                    // String_from_c queues the copy for release on ar, and the managed string it
                    // returns stays valid after that release.
                    var sarg1 = String_from_c(ar, _arg1);
                    ((Action<PermissionStatus, string>)((GCHandle)state).Target)(_arg0, sarg1);
                }
            }
            catch (Exception e)
            {
                exception = String_to_c_inner(e.ToString());
            }
        }

        /// <summary>
        /// Frees the GCHandle made for the permission callback; state must not be used after this.
        /// </summary>
        [AOT.MonoPInvokeCallback(typeof(FunctorOfVoidFromPermissionStatusAndString.DestroyDelegate))]
        public static void FunctorOfVoidFromPermissionStatusAndString_destroy(IntPtr/*void**/ _state)
        {
            ((GCHandle)_state).Free();
        }
    }
}
