/*
 * Binds the native library named by BindingLibraryName to managed code through static extern
 * P/Invoke declarations, and keeps a table that turns a type name into a factory for a managed
 * wrapper around a raw handle. Every import uses the Cdecl convention and passes native objects as
 * opaque nint handles, so no managed object crosses the boundary and the caller pops the
 * arguments. Handles produced by a call are mostly written through an out nint parameter, while
 * scalars, enums, structs and one-byte bools come back as return values. Most object regions pair
 * their functions with __dtor, __retain and __typeName imports, which the factory table wires into
 * wrappers.
 */
using System;
using System.Runtime.InteropServices;
using System.Collections.Generic;

namespace easyar
{
    internal static partial class Detail
    {
        /// <summary>
        /// A const, because attribute arguments such as the DllImport library name must be
        /// compile-time constants; every import below refers to it, so changing this one string
        /// retargets all of them at once. The runtime applies its own platform probing to the name,
        /// such as adding a file extension, and loads the library lazily the first time any import
        /// here is actually called.
        /// </summary>
        public const string BindingLibraryName = "EasyAR";
        #region Init
        /// <summary>
        /// Maps a type name to a factory that wraps a raw native handle in a managed object. Each
        /// lambda passes the handle together with the method groups for that type's __dtor and
        /// __retain imports, which C# converts to whatever delegate types the wrapper constructor
        /// declares. Keys use the default comparer, so matching is exact and case-sensitive:
        /// "buffer" does not find "Buffer". A missing name makes the indexer throw
        /// KeyNotFoundException, while TryGetValue returns false. The thirteen entries are built by
        /// the static initializer before the field is first read, and each factory returns object,
        /// so callers cast the result.
        /// </summary>
        private static Dictionary<string, System.Func<nint, object>> TypeNameToConstructor = new Dictionary<string, System.Func<nint, object>>
        {
            { "Buffer", cdata => new Buffer(cdata, easyar_Buffer__dtor, easyar_Buffer__retain) },
            { "BufferDictionary", cdata => new BufferDictionary(cdata, easyar_BufferDictionary__dtor, easyar_BufferDictionary__retain) },
            { "BufferPool", cdata => new BufferPool(cdata, easyar_BufferPool__dtor, easyar_BufferPool__retain) },
            { "Image", cdata => new Image(cdata, easyar_Image__dtor, easyar_Image__retain) },
            { "CameraParameters", cdata => new CameraParameters(cdata, easyar_CameraParameters__dtor, easyar_CameraParameters__retain) },
            { "ObjectTargetParameters", cdata => new ObjectTargetParameters(cdata, easyar_ObjectTargetParameters__dtor, easyar_ObjectTargetParameters__retain) },
            { "ObjectTarget", cdata => new ObjectTarget(cdata, easyar_ObjectTarget__dtor, easyar_ObjectTarget__retain) },
            { "CADTarget", cdata => new CADTarget(cdata, easyar_CADTarget__dtor, easyar_CADTarget__retain) },
            { "ObjectTracker", cdata => new ObjectTracker(cdata, easyar_ObjectTracker__dtor, easyar_ObjectTracker__retain) },
            { "CADTracker", cdata => new CADTracker(cdata, easyar_CADTracker__dtor, easyar_CADTracker__retain) },
            { "ImmediateCallbackScheduler", cdata => new ImmediateCallbackScheduler(cdata, easyar_ImmediateCallbackScheduler__dtor, easyar_ImmediateCallbackScheduler__retain) },
            { "FeedbackFrameSink", cdata => new FeedbackFrameSink(cdata, easyar_FeedbackFrameSink__dtor, easyar_FeedbackFrameSink__retain) },
            { "OutputFrameSource", cdata => new OutputFrameSource(cdata, easyar_OutputFrameSource__dtor, easyar_OutputFrameSource__retain) },
        };
        #endregion

        #region String
        /// <summary>
        /// Both bounds are raw addresses, not a managed array, so any managed bytes behind them
        /// have to be pinned by the caller (fixed or GCHandle) for the duration of the call; this
        /// declaration copies and pins nothing. The new native string handle comes back only
        /// through Return, since the function itself returns void.
        /// </summary>
        [DllImport(BindingLibraryName, CallingConvention = CallingConvention.Cdecl)]
        public static extern void easyar_String_from_utf8(nint begin, nint end, out nint Return);
        /// <summary>
        /// Unlike the two-pointer form above, no end or length travels with the start address, so
        /// how far the input extends is decided entirely on the native side. The same pinning rule
        /// applies: the managed declaration only forwards a number.
        /// </summary>
        [DllImport(BindingLibraryName, CallingConvention = CallingConvention.Cdecl)]
        public static extern void easyar_String_from_utf8_begin(nint begin, out nint Return);
        /// <summary>
        /// The address comes back as a plain return value rather than through an out parameter, so
        /// no handle is created for it and nothing here releases it. It is the same pointer kind
        /// that easyar_String_from_utf8 accepts as its begin argument.
        /// </summary>
        [DllImport(BindingLibraryName, CallingConvention = CallingConvention.Cdecl)]
        public static extern nint easyar_String_begin(nint This);
        [DllImport(BindingLibraryName, CallingConvention = CallingConvention.Cdecl)]
        public static extern nint easyar_String_end(nint This);
        /// <summary>
        /// The String region declares no __retain, unlike the object types below, so copy is the
        /// only import shown that yields a second string handle; that handle lands in Return as a
        /// separate variable from This.
        /// </summary>
        [DllImport(BindingLibraryName, CallingConvention = CallingConvention.Cdecl)]
        public static extern void easyar_String_copy(nint This, out nint Return);
        /// <summary>
        /// The handle is passed by value, so the caller's nint still holds the same number after
        /// the call returns; the import gives no success result and does nothing to the managed
        /// variable.
        /// </summary>
        [DllImport(BindingLibraryName, CallingConvention = CallingConvention.Cdecl)]
        public static extern void easyar_String__dtor(nint This);
        #endregion

        #region ObjectTargetParameters
        /// <summary>
        /// Parameterless construction: the only output is the handle written into Return. The
        /// ObjectTargetParameters entry in TypeNameToConstructor wraps handles of this type
        /// together with the __dtor and __retain imports at the end of this region.
        /// </summary>
        [DllImport(BindingLibraryName, CallingConvention = CallingConvention.Cdecl)]
        public static extern void easyar_ObjectTargetParameters__ctor(out nint Return);
        /// <summary>
        /// Getters for object-valued properties in this region write a handle into Return, whereas
        /// the scale getter further down returns a float directly; which style is used follows from
        /// whether the value is a handle or a plain scalar.
        /// </summary>
        [DllImport(BindingLibraryName, CallingConvention = CallingConvention.Cdecl)]
        public static extern void easyar_ObjectTargetParameters_bufferDictionary(nint This, out nint Return);
        /// <summary>
        /// Setters take the new value as a handle by value and return void, so the managed side
        /// gets no indication of whether the native object accepted it.
        /// </summary>
        [DllImport(BindingLibraryName, CallingConvention = CallingConvention.Cdecl)]
        public static extern void easyar_ObjectTargetParameters_setBufferDictionary(nint This, nint bufferDictionary);
        [DllImport(BindingLibraryName, CallingConvention = CallingConvention.Cdecl)]
        public static extern void easyar_ObjectTargetParameters_objPath(nint This, out nint Return);
        /// <summary>
        /// The path, like name, uid and meta below, crosses as an nint rather than a managed
        /// string; no string marshalling is declared on any of these parameters, so conversion to
        /// and from text happens outside these imports, for example through the String region.
        /// </summary>
        [DllImport(BindingLibraryName, CallingConvention = CallingConvention.Cdecl)]
        public static extern void easyar_ObjectTargetParameters_setObjPath(nint This, nint objPath);
        [DllImport(BindingLibraryName, CallingConvention = CallingConvention.Cdecl)]
        public static extern void easyar_ObjectTargetParameters_name(nint This, out nint Return);
        /// <summary>
        /// Same shape as the other setters: This first, then the value handle. Argument position is
        /// what the native side binds to; the parameter name has no effect on marshalling.
        /// </summary>
        [DllImport(BindingLibraryName, CallingConvention = CallingConvention.Cdecl)]
        public static extern void easyar_ObjectTargetParameters_setName(nint This, nint name);
        [DllImport(BindingLibraryName, CallingConvention = CallingConvention.Cdecl)]
        public static extern void easyar_ObjectTargetParameters_uid(nint This, out nint Return);
        [DllImport(BindingLibraryName, CallingConvention = CallingConvention.Cdecl)]
        public static extern void easyar_ObjectTargetParameters_setUid(nint This, nint uid);
        [DllImport(BindingLibraryName, CallingConvention = CallingConvention.Cdecl)]
        public static extern void easyar_ObjectTargetParameters_meta(nint This, out nint Return);
        /// <summary>
        /// The meta getter and setter form a pair like name and uid above; each pair consists of
        /// two independent native calls with nothing on the managed side keeping them consistent.
        /// </summary>
        [DllImport(BindingLibraryName, CallingConvention = CallingConvention.Cdecl)]
        public static extern void easyar_ObjectTargetParameters_setMeta(nint This, nint meta);
        /// <summary>
        /// A float result comes straight back as the return value, so there is no out parameter and
        /// no handle to release afterwards.
        /// </summary>
        [DllImport(BindingLibraryName, CallingConvention = CallingConvention.Cdecl)]
        public static extern float easyar_ObjectTargetParameters_scale(nint This);
        /// <summary>
        /// The parameter is called size although the getter is scale. Any float is forwarded
        /// unchanged, including zero, negative values and NaN, and the void return gives no sign of
        /// rejection; ObjectTarget_setScale, by contrast, returns a bool.
        /// </summary>
        [DllImport(BindingLibraryName, CallingConvention = CallingConvention.Cdecl)]
        public static extern void easyar_ObjectTargetParameters_setScale(nint This, float size);
        /// <summary>
        /// Used by the factory table as the destroy function for ObjectTargetParameters wrappers;
        /// it takes the handle by value and returns nothing.
        /// </summary>
        [DllImport(BindingLibraryName, CallingConvention = CallingConvention.Cdecl)]
        public static extern void easyar_ObjectTargetParameters__dtor(nint This);
        /// <summary>
        /// The retained handle is written to Return rather than returned, and the factory table
        /// passes this method as the retain function for wrappers built from an
        /// ObjectTargetParameters handle.
        /// </summary>
        [DllImport(BindingLibraryName, CallingConvention = CallingConvention.Cdecl)]
        public static extern void easyar_ObjectTargetParameters__retain(nint This, out nint Return);
        /// <summary>
        /// The name comes back as a bare nint with no string marshalling declared, so any use as a
        /// key in TypeNameToConstructor, whose keys are managed strings, first needs a conversion
        /// outside this import.
        /// </summary>
        [DllImport(BindingLibraryName, CallingConvention = CallingConvention.Cdecl)]
        public static extern nint easyar_ObjectTargetParameters__typeName(nint This);
        #endregion

        #region ObjectTarget
        /// <summary>
        /// Like the other parameterless __ctor imports, the handle is the only output; the
        /// ObjectTarget entry in the factory table wraps it with this region's __dtor and __retain.
        /// </summary>
        [DllImport(BindingLibraryName, CallingConvention = CallingConvention.Cdecl)]
        public static extern void easyar_ObjectTarget__ctor(out nint Return);
        /// <summary>
        /// Instead of a bare out nint, the result is written into a Detail.OptionalOfObjectTarget,
        /// so the managed definition of that type must have the exact layout the native side
        /// writes. The caller inspects that value before touching any handle inside it.
        /// </summary>
        [DllImport(BindingLibraryName, CallingConvention = CallingConvention.Cdecl)]
        public static extern void easyar_ObjectTarget_createFromParameters(nint parameters, out /* easyar_OptionalOfObjectTarget */ Detail.OptionalOfObjectTarget Return);
        /// <summary>
        /// Seven arguments are bound by position: path, StorageType, name, uid, meta, scale, then
        /// the out result. StorageType is an enum and is passed as its underlying integer, so
        /// renumbering its members changes what native code receives without any compile error
        /// here.
        /// </summary>
        [DllImport(BindingLibraryName, CallingConvention = CallingConvention.Cdecl)]
        public static extern void easyar_ObjectTarget_createFromObjectFile(nint path, /* easyar_StorageType */ StorageType storageType, nint name, nint uid, nint meta, float scale, out /* easyar_OptionalOfObjectTarget */ Detail.OptionalOfObjectTarget Return);
        /// <summary>
        /// Takes the same path and storage-type pair as createFromObjectFile but yields a bare
        /// handle in Return instead of an Optional, so an empty or failed outcome can be seen only
        /// from that handle or from calls made on it.
        /// </summary>
        [DllImport(BindingLibraryName, CallingConvention = CallingConvention.Cdecl)]
        public static extern void easyar_ObjectTarget_setupAll(nint path, /* easyar_StorageType */ StorageType storageType, out nint Return);
        /// <summary>
        /// Returned directly as a float; the matching setter below reports a bool, unlike the void
        /// setScale of ObjectTargetParameters.
        /// </summary>
        [DllImport(BindingLibraryName, CallingConvention = CallingConvention.Cdecl)]
        public static extern float easyar_ObjectTarget_scale(nint This);
        /// <summary>
        /// The bounding box arrives as a handle, not as a struct, so its contents are reached only
        /// through further imports applied to that handle.
        /// </summary>
        [DllImport(BindingLibraryName, CallingConvention = CallingConvention.Cdecl)]
        public static extern void easyar_ObjectTarget_boundingBox(nint This, out nint Return);
        /// <summary>
        /// The I1 return attribute makes the runtime read a single byte. Without it, .NET would
        /// assume a four-byte BOOL: a native false written as byte 0x00 with stale upper register
        /// bytes such as 0x7F3A21 would read as the nonzero value 0x7F3A2100 and come back as true.
        /// </summary>
        [DllImport(BindingLibraryName, CallingConvention = CallingConvention.Cdecl)]
        [return: MarshalAs(UnmanagedType.I1)]
        public static extern bool easyar_ObjectTarget_setScale(nint This, float scale);
        /// <summary>
        /// The id is a plain int return value, signed and limited to the int range.
        /// </summary>
        [DllImport(BindingLibraryName, CallingConvention = CallingConvention.Cdecl)]
        public static extern int easyar_ObjectTarget_runtimeID(nint This);
        /// <summary>
        /// Uid, name and meta getters follow the same out-handle pattern as in the parameters
        /// object; the target's copies are read through the target handle itself.
        /// </summary>
        [DllImport(BindingLibraryName, CallingConvention = CallingConvention.Cdecl)]
        public static extern void easyar_ObjectTarget_uid(nint This, out nint Return);
        [DllImport(BindingLibraryName, CallingConvention = CallingConvention.Cdecl)]
        public static extern void easyar_ObjectTarget_name(nint This, out nint Return);
        [DllImport(BindingLibraryName, CallingConvention = CallingConvention.Cdecl)]
        public static extern void easyar_ObjectTarget_setName(nint This, nint name);
        [DllImport(BindingLibraryName, CallingConvention = CallingConvention.Cdecl)]
        public static extern void easyar_ObjectTarget_meta(nint This, out nint Return);
        /// <summary>
        /// The value parameter is called data here but meta in ObjectTargetParameters; only
        /// position matters to the marshaller, so the name difference has no effect on the call.
        /// </summary>
        [DllImport(BindingLibraryName, CallingConvention = CallingConvention.Cdecl)]
        public static extern void easyar_ObjectTarget_setMeta(nint This, nint data);
        /// <summary>
        /// Passed to wrappers as the destroy function through the ObjectTarget entry of
        /// TypeNameToConstructor.
        /// </summary>
        [DllImport(BindingLibraryName, CallingConvention = CallingConvention.Cdecl)]
        public static extern void easyar_ObjectTarget__dtor(nint This);
        [DllImport(BindingLibraryName, CallingConvention = CallingConvention.Cdecl)]
        public static extern void easyar_ObjectTarget__retain(nint This, out nint Return);
        /// <summary>
        /// As with every __typeName here, the result is a raw nint; the managed side attaches no
        /// string semantics to it.
        /// </summary>
        [DllImport(BindingLibraryName, CallingConvention = CallingConvention.Cdecl)]
        public static extern nint easyar_ObjectTarget__typeName(nint This);
        /// <summary>
        /// Produces a handle typed as the base Target from an ObjectTarget handle. The result goes
        /// into Return, a separate variable from This, so the two nint values are tracked
        /// independently on the managed side.
        /// </summary>
        [DllImport(BindingLibraryName, CallingConvention = CallingConvention.Cdecl)]
        public static extern void easyar_castObjectTargetToTarget(nint This, out nint Return);
        /// <summary>
        /// The try form has the same shape as the plain cast: no bool result, only the value
        /// written to Return, so success is visible only through what lands in that out parameter.
        /// </summary>
        [DllImport(BindingLibraryName, CallingConvention = CallingConvention.Cdecl)]
        public static extern void easyar_tryCastTargetToObjectTarget(nint This, out nint Return);
        #endregion

        #region ObjectTrackerResult
        /// <summary>
        /// The instances arrive as one handle written to Return; elements are read through the
        /// ListOfTargetInstance imports' size and at functions if the handle is that list type.
        /// </summary>
        [DllImport(BindingLibraryName, CallingConvention = CallingConvention.Cdecl)]
        public static extern void easyar_ObjectTrackerResult_targetInstances(nint This, out nint Return);
        /// <summary>
        /// Replaces the instances with the handle passed by value; the void return gives no
        /// acknowledgement.
        /// </summary>
        [DllImport(BindingLibraryName, CallingConvention = CallingConvention.Cdecl)]
        public static extern void easyar_ObjectTrackerResult_setTargetInstances(nint This, nint instances);
        [DllImport(BindingLibraryName, CallingConvention = CallingConvention.Cdecl)]
        public static extern void easyar_ObjectTrackerResult__dtor(nint This);
        [DllImport(BindingLibraryName, CallingConvention = CallingConvention.Cdecl)]
        public static extern void easyar_ObjectTrackerResult__retain(nint This, out nint Return);
        [DllImport(BindingLibraryName, CallingConvention = CallingConvention.Cdecl)]
        public static extern nint easyar_ObjectTrackerResult__typeName(nint This);
        /// <summary>
        /// ObjectTrackerResult has two cast pairs, one to FrameFilterResult and one to
        /// TargetTrackerResult, so a result handle can be viewed as either base; each direction is
        /// its own import.
        /// </summary>
        [DllImport(BindingLibraryName, CallingConvention = CallingConvention.Cdecl)]
        public static extern void easyar_castObjectTrackerResultToFrameFilterResult(nint This, out nint Return);
        /// <summary>
        /// Goes the opposite way from the cast above, starting from a FrameFilterResult handle, and
        /// like every tryCast here reports only through Return.
        /// </summary>
        [DllImport(BindingLibraryName, CallingConvention = CallingConvention.Cdecl)]
        public static extern void easyar_tryCastFrameFilterResultToObjectTrackerResult(nint This, out nint Return);
        [DllImport(BindingLibraryName, CallingConvention = CallingConvention.Cdecl)]
        public static extern void easyar_castObjectTrackerResultToTargetTrackerResult(nint This, out nint Return);
        /// <summary>
        /// Narrows from the TargetTrackerResult view back to ObjectTrackerResult; paired with the
        /// castObjectTrackerResultToTargetTrackerResult import just above.
        /// </summary>
        [DllImport(BindingLibraryName, CallingConvention = CallingConvention.Cdecl)]
        public static extern void easyar_tryCastTargetTrackerResultToObjectTrackerResult(nint This, out nint Return);
        #endregion

        #region ObjectTracker
        /// <summary>
        /// Static and argument-free, so it can be called before any tracker exists; the one-byte
        /// bool follows the same I1 rule as the other bool results here.
        /// </summary>
        [DllImport(BindingLibraryName, CallingConvention = CallingConvention.Cdecl)]
        [return: MarshalAs(UnmanagedType.I1)]
        public static extern bool easyar_ObjectTracker_isAvailable();
        /// <summary>
        /// FeedbackFrameSink has an entry in TypeNameToConstructor, so a handle obtained here can
        /// be wrapped by looking up that name.
        /// </summary>
        [DllImport(BindingLibraryName, CallingConvention = CallingConvention.Cdecl)]
        public static extern void easyar_ObjectTracker_feedbackFrameSink(nint This, out nint Return);
        /// <summary>
        /// OutputFrameSource is also listed in the factory table, so the tracker's output handle
        /// can be wrapped the same way as its sink.
        /// </summary>
        [DllImport(BindingLibraryName, CallingConvention = CallingConvention.Cdecl)]
        public static extern void easyar_ObjectTracker_outputFrameSource(nint This, out nint Return);
        /// <summary>
        /// Creation takes no arguments and has no bool result; the handle written to Return is the
        /// only output.
        /// </summary>
        [DllImport(BindingLibraryName, CallingConvention = CallingConvention.Cdecl)]
        public static extern void easyar_ObjectTracker_create(out nint Return);
        /// <summary>
        /// Start reports through a one-byte bool, while stop and close below return nothing.
        /// </summary>
        [DllImport(BindingLibraryName, CallingConvention = CallingConvention.Cdecl)]
        [return: MarshalAs(UnmanagedType.I1)]
        public static extern bool easyar_ObjectTracker_start(nint This);
        /// <summary>
        /// The signatures impose no order among start, stop, close and __dtor; nothing on the
        /// managed side prevents calling them in any order or more than once.
        /// </summary>
        [DllImport(BindingLibraryName, CallingConvention = CallingConvention.Cdecl)]
        public static extern void easyar_ObjectTracker_stop(nint This);
        [DllImport(BindingLibraryName, CallingConvention = CallingConvention.Cdecl)]
        public static extern void easyar_ObjectTracker_close(nint This);
        /// <summary>
        /// The outcome is delivered through the callback argument, not a return value, and on the
        /// scheduler handle passed alongside it; ImmediateCallbackScheduler_getDefault and
        /// DelayedCallbackScheduler__ctor are the imports shown that produce scheduler handles. If
        /// the functor carries a managed delegate, that delegate must stay reachable until native
        /// code is done calling it, or the garbage collector can reclaim it.
        /// </summary>
        [DllImport(BindingLibraryName, CallingConvention = CallingConvention.Cdecl)]
        public static extern void easyar_ObjectTracker_loadTarget(nint This, nint target, nint callbackScheduler, Detail.FunctorOfVoidFromTargetAndBool callback);
        /// <summary>
        /// Same four-argument shape as loadTarget, with the same scheduler and callback types, so
        /// one callback wrapper type serves both directions.
        /// </summary>
        [DllImport(BindingLibraryName, CallingConvention = CallingConvention.Cdecl)]
        public static extern void easyar_ObjectTracker_unloadTarget(nint This, nint target, nint callbackScheduler, Detail.FunctorOfVoidFromTargetAndBool callback);
        /// <summary>
        /// The loaded targets come back as one handle in Return; the ListOfObjectTarget imports
        /// provide size and at for reading a list of that element type.
        /// </summary>
        [DllImport(BindingLibraryName, CallingConvention = CallingConvention.Cdecl)]
        public static extern void easyar_ObjectTracker_targets(nint This, out nint Return);
        /// <summary>
        /// The int is forwarded unchecked: zero or a negative count reaches native code as is, and
        /// the bool result is the only feedback the call gives.
        /// </summary>
        [DllImport(BindingLibraryName, CallingConvention = CallingConvention.Cdecl)]
        [return: MarshalAs(UnmanagedType.I1)]
        public static extern bool easyar_ObjectTracker_setSimultaneousNum(nint This, int num);
        /// <summary>
        /// Read-back of the count as a plain int, paired with the setter above.
        /// </summary>
        [DllImport(BindingLibraryName, CallingConvention = CallingConvention.Cdecl)]
        public static extern int easyar_ObjectTracker_simultaneousNum(nint This);
        [DllImport(BindingLibraryName, CallingConvention = CallingConvention.Cdecl)]
        public static extern void easyar_ObjectTracker__dtor(nint This);
        [DllImport(BindingLibraryName, CallingConvention = CallingConvention.Cdecl)]
        public static extern void easyar_ObjectTracker__retain(nint This, out nint Return);
        [DllImport(BindingLibraryName, CallingConvention = CallingConvention.Cdecl)]
        public static extern nint easyar_ObjectTracker__typeName(nint This);
        #endregion

        #region CADTarget
        /// <summary>
        /// Parameterless construction writing the handle into Return; the CADTarget factory entry
        /// wraps it with this region's __dtor and __retain.
        /// </summary>
        [DllImport(BindingLibraryName, CallingConvention = CallingConvention.Cdecl)]
        public static extern void easyar_CADTarget__ctor(out nint Return);
        /// <summary>
        /// Matrix44F travels by value, so its managed field order and size must match the native
        /// type named in the comment exactly. The vertices and faces inputs are opaque handles, and
        /// the result is written into a Detail.OptionalOfCADTarget rather than a bare handle.
        /// </summary>
        [DllImport(BindingLibraryName, CallingConvention = CallingConvention.Cdecl)]
        public static extern void easyar_CADTarget_createFromUnity(nint vertices, nint faces, /* easyar_Matrix44F */ Matrix44F transform, float localScale, out /* easyar_OptionalOfCADTarget */ Detail.OptionalOfCADTarget Return);
        /// <summary>
        /// Takes the same transform and scale pair as createFromUnity, applied to an existing
        /// target handle; the void return gives no success indication.
        /// </summary>
        [DllImport(BindingLibraryName, CallingConvention = CallingConvention.Cdecl)]
        public static extern void easyar_CADTarget_updateTransform(nint This, /* easyar_Matrix44F */ Matrix44F transform, float localScale);
        /// <summary>
        /// Three floats bound by position; because all share one type, swapping two of them
        /// compiles silently, so the order threshContrast, threshConsist, threshQuality has to
        /// match the native declaration.
        /// </summary>
        [DllImport(BindingLibraryName, CallingConvention = CallingConvention.Cdecl)]
        public static extern void easyar_CADTarget_updateTrackConfig(nint This, float threshContrast, float threshConsist, float threshQuality);
        /// <summary>
        /// Identical parameter list to ObjectTarget's createFromObjectFile, differing only in the
        /// Optional type written to Return.
        /// </summary>
        [DllImport(BindingLibraryName, CallingConvention = CallingConvention.Cdecl)]
        public static extern void easyar_CADTarget_createFromObjectFile(nint path, /* easyar_StorageType */ StorageType storageType, nint name, nint uid, nint meta, float scale, out /* easyar_OptionalOfCADTarget */ Detail.OptionalOfCADTarget Return);
        /// <summary>
        /// Same path and storage-type inputs as ObjectTarget_setupAll, returning a bare handle
        /// rather than an Optional.
        /// </summary>
        [DllImport(BindingLibraryName, CallingConvention = CallingConvention.Cdecl)]
        public static extern void easyar_CADTarget_setupAll(nint path, /* easyar_StorageType */ StorageType storageType, out nint Return);
        [DllImport(BindingLibraryName, CallingConvention = CallingConvention.Cdecl)]
        public static extern float easyar_CADTarget_scale(nint This);
        [DllImport(BindingLibraryName, CallingConvention = CallingConvention.Cdecl)]
        public static extern void easyar_CADTarget_boundingBox(nint This, out nint Return);
        /// <summary>
        /// Same signature as boundingBox; the two differ only in the native function they name, so
        /// a swapped call compiles and runs without any complaint.
        /// </summary>
        [DllImport(BindingLibraryName, CallingConvention = CallingConvention.Cdecl)]
        public static extern void easyar_CADTarget_boundingBoxGL(nint This, out nint Return);
        /// <summary>
        /// One-byte bool result, as with the ObjectTarget and ImageTarget scale setters.
        /// </summary>
        [DllImport(BindingLibraryName, CallingConvention = CallingConvention.Cdecl)]
        [return: MarshalAs(UnmanagedType.I1)]
        public static extern bool easyar_CADTarget_setScale(nint This, float scale);
        /// <summary>
        /// The uid, name and meta imports that follow mirror ObjectTarget's, so both target kinds
        /// can be handled by the same calling code shape.
        /// </summary>
        [DllImport(BindingLibraryName, CallingConvention = CallingConvention.Cdecl)]
        public static extern int easyar_CADTarget_runtimeID(nint This);
        [DllImport(BindingLibraryName, CallingConvention = CallingConvention.Cdecl)]
        public static extern void easyar_CADTarget_uid(nint This, out nint Return);
        [DllImport(BindingLibraryName, CallingConvention = CallingConvention.Cdecl)]
        public static extern void easyar_CADTarget_name(nint This, out nint Return);
        [DllImport(BindingLibraryName, CallingConvention = CallingConvention.Cdecl)]
        public static extern void easyar_CADTarget_setName(nint This, nint name);
        [DllImport(BindingLibraryName, CallingConvention = CallingConvention.Cdecl)]
        public static extern void easyar_CADTarget_meta(nint This, out nint Return);
        [DllImport(BindingLibraryName, CallingConvention = CallingConvention.Cdecl)]
        public static extern void easyar_CADTarget_setMeta(nint This, nint data);
        /// <summary>
        /// Registered in TypeNameToConstructor as the CADTarget destroy function.
        /// </summary>
        [DllImport(BindingLibraryName, CallingConvention = CallingConvention.Cdecl)]
        public static extern void easyar_CADTarget__dtor(nint This);
        [DllImport(BindingLibraryName, CallingConvention = CallingConvention.Cdecl)]
        public static extern void easyar_CADTarget__retain(nint This, out nint Return);
        [DllImport(BindingLibraryName, CallingConvention = CallingConvention.Cdecl)]
        public static extern nint easyar_CADTarget__typeName(nint This);
        /// <summary>
        /// Upcast to the Target base, written into Return; pairs with the try-cast below that goes
        /// the other way.
        /// </summary>
        [DllImport(BindingLibraryName, CallingConvention = CallingConvention.Cdecl)]
        public static extern void easyar_castCADTargetToTarget(nint This, out nint Return);
        /// <summary>
        /// Reports only through Return, with no bool, exactly like the ObjectTarget and ImageTarget
        /// try-casts.
        /// </summary>
        [DllImport(BindingLibraryName, CallingConvention = CallingConvention.Cdecl)]
        public static extern void easyar_tryCastTargetToCADTarget(nint This, out nint Return);
        #endregion

        #region CADTrackerResult
        /// <summary>
        /// Same layout as ObjectTrackerResult: an instances getter and setter, then the lifetime
        /// trio and two cast pairs.
        /// </summary>
        [DllImport(BindingLibraryName, CallingConvention = CallingConvention.Cdecl)]
        public static extern void easyar_CADTrackerResult_targetInstances(nint This, out nint Return);
        [DllImport(BindingLibraryName, CallingConvention = CallingConvention.Cdecl)]
        public static extern void easyar_CADTrackerResult_setTargetInstances(nint This, nint instances);
        [DllImport(BindingLibraryName, CallingConvention = CallingConvention.Cdecl)]
        public static extern void easyar_CADTrackerResult__dtor(nint This);
        [DllImport(BindingLibraryName, CallingConvention = CallingConvention.Cdecl)]
        public static extern void easyar_CADTrackerResult__retain(nint This, out nint Return);
        [DllImport(BindingLibraryName, CallingConvention = CallingConvention.Cdecl)]
        public static extern nint easyar_CADTrackerResult__typeName(nint This);
        /// <summary>
        /// As with ObjectTrackerResult, a CADTrackerResult handle can be cast to both
        /// FrameFilterResult and TargetTrackerResult views.
        /// </summary>
        [DllImport(BindingLibraryName, CallingConvention = CallingConvention.Cdecl)]
        public static extern void easyar_castCADTrackerResultToFrameFilterResult(nint This, out nint Return);
        [DllImport(BindingLibraryName, CallingConvention = CallingConvention.Cdecl)]
        public static extern void easyar_tryCastFrameFilterResultToCADTrackerResult(nint This, out nint Return);
        [DllImport(BindingLibraryName, CallingConvention = CallingConvention.Cdecl)]
        public static extern void easyar_castCADTrackerResultToTargetTrackerResult(nint This, out nint Return);
        [DllImport(BindingLibraryName, CallingConvention = CallingConvention.Cdecl)]
        public static extern void easyar_tryCastTargetTrackerResultToCADTrackerResult(nint This, out nint Return);
        #endregion

        #region CADTracker
        /// <summary>
        /// Static availability check that needs no handle, marshalled as a one-byte bool.
        /// </summary>
        [DllImport(BindingLibraryName, CallingConvention = CallingConvention.Cdecl)]
        [return: MarshalAs(UnmanagedType.I1)]
        public static extern bool easyar_CADTracker_isAvailable();
        /// <summary>
        /// Exposes a feedback sink and an output source like ObjectTracker; CADTracker appears in
        /// TypeNameToConstructor, as do both port types.
        /// </summary>
        [DllImport(BindingLibraryName, CallingConvention = CallingConvention.Cdecl)]
        public static extern void easyar_CADTracker_feedbackFrameSink(nint This, out nint Return);
        [DllImport(BindingLibraryName, CallingConvention = CallingConvention.Cdecl)]
        public static extern void easyar_CADTracker_outputFrameSource(nint This, out nint Return);
        /// <summary>
        /// No-argument creation writing the handle into Return; the CADTracker factory entry wraps
        /// it.
        /// </summary>
        [DllImport(BindingLibraryName, CallingConvention = CallingConvention.Cdecl)]
        public static extern void easyar_CADTracker_create(out nint Return);
        [DllImport(BindingLibraryName, CallingConvention = CallingConvention.Cdecl)]
        [return: MarshalAs(UnmanagedType.I1)]
        public static extern bool easyar_CADTracker_start(nint This);
        [DllImport(BindingLibraryName, CallingConvention = CallingConvention.Cdecl)]
        public static extern void easyar_CADTracker_stop(nint This);
        [DllImport(BindingLibraryName, CallingConvention = CallingConvention.Cdecl)]
        public static extern void easyar_CADTracker_close(nint This);
        /// <summary>
        /// Same callback-based shape as ObjectTracker_loadTarget, including the scheduler handle
        /// and FunctorOfVoidFromTargetAndBool.
        /// </summary>
        [DllImport(BindingLibraryName, CallingConvention = CallingConvention.Cdecl)]
        public static extern void easyar_CADTracker_loadTarget(nint This, nint target, nint callbackScheduler, Detail.FunctorOfVoidFromTargetAndBool callback);
        [DllImport(BindingLibraryName, CallingConvention = CallingConvention.Cdecl)]
        public static extern void easyar_CADTracker_unloadTarget(nint This, nint target, nint callbackScheduler, Detail.FunctorOfVoidFromTargetAndBool callback);
        /// <summary>
        /// Unlike ObjectTracker and ImageTracker, this region declares no simultaneousNum getter or
        /// setter.
        /// </summary>
        [DllImport(BindingLibraryName, CallingConvention = CallingConvention.Cdecl)]
        public static extern void easyar_CADTracker_targets(nint This, out nint Return);
        [DllImport(BindingLibraryName, CallingConvention = CallingConvention.Cdecl)]
        public static extern void easyar_CADTracker__dtor(nint This);
        [DllImport(BindingLibraryName, CallingConvention = CallingConvention.Cdecl)]
        public static extern void easyar_CADTracker__retain(nint This, out nint Return);
        [DllImport(BindingLibraryName, CallingConvention = CallingConvention.Cdecl)]
        public static extern nint easyar_CADTracker__typeName(nint This);
        #endregion

        #region CloudRecognizer
        /// <summary>
        /// Static availability check, needing no handle.
        /// </summary>
        [DllImport(BindingLibraryName, CallingConvention = CallingConvention.Cdecl)]
        [return: MarshalAs(UnmanagedType.I1)]
        public static extern bool easyar_CloudRecognizer_isAvailable();
        /// <summary>
        /// Exposes an input frame sink and no output source, unlike the trackers above, which pair
        /// a feedback sink with an output source.
        /// </summary>
        [DllImport(BindingLibraryName, CallingConvention = CallingConvention.Cdecl)]
        public static extern void easyar_CloudRecognizer_inputFrameSink(nint This, out nint Return);
        /// <summary>
        /// Creation fixes the server, app key, app secret, scheduler and optional callback at once;
        /// this region has no setter for any of them. All three text-like values cross as nint
        /// handles, and the callback is wrapped in an Optional type passed by value.
        /// </summary>
        [DllImport(BindingLibraryName, CallingConvention = CallingConvention.Cdecl)]
        public static extern void easyar_CloudRecognizer_create(nint server, nint appKey, nint appSecret, nint callbackScheduler, Detail.OptionalOfFunctorOfVoidFromCloudStatusAndListOfTarget callback, out nint Return);
        /// <summary>
        /// Start reports a one-byte bool; stop and close are void, following the same lifecycle
        /// shape as the trackers.
        /// </summary>
        [DllImport(BindingLibraryName, CallingConvention = CallingConvention.Cdecl)]
        [return: MarshalAs(UnmanagedType.I1)]
        public static extern bool easyar_CloudRecognizer_start(nint This);
        [DllImport(BindingLibraryName, CallingConvention = CallingConvention.Cdecl)]
        public static extern void easyar_CloudRecognizer_stop(nint This);
        [DllImport(BindingLibraryName, CallingConvention = CallingConvention.Cdecl)]
        public static extern void easyar_CloudRecognizer_close(nint This);
        [DllImport(BindingLibraryName, CallingConvention = CallingConvention.Cdecl)]
        public static extern void easyar_CloudRecognizer__dtor(nint This);
        [DllImport(BindingLibraryName, CallingConvention = CallingConvention.Cdecl)]
        public static extern void easyar_CloudRecognizer__retain(nint This, out nint Return);
        [DllImport(BindingLibraryName, CallingConvention = CallingConvention.Cdecl)]
        public static extern nint easyar_CloudRecognizer__typeName(nint This);
        #endregion

        #region DenseSpatialMap
        /// <summary>
        /// Static availability check returning a one-byte bool.
        /// </summary>
        [DllImport(BindingLibraryName, CallingConvention = CallingConvention.Cdecl)]
        [return: MarshalAs(UnmanagedType.I1)]
        public static extern bool easyar_DenseSpatialMap_isAvailable();
        /// <summary>
        /// Like CloudRecognizer, only an input frame sink is exposed; there is no output source in
        /// this region.
        /// </summary>
        [DllImport(BindingLibraryName, CallingConvention = CallingConvention.Cdecl)]
        public static extern void easyar_DenseSpatialMap_inputFrameSink(nint This, out nint Return);
        [DllImport(BindingLibraryName, CallingConvention = CallingConvention.Cdecl)]
        public static extern void easyar_DenseSpatialMap_create(out nint Return);
        [DllImport(BindingLibraryName, CallingConvention = CallingConvention.Cdecl)]
        [return: MarshalAs(UnmanagedType.I1)]
        public static extern bool easyar_DenseSpatialMap_start(nint This);
        [DllImport(BindingLibraryName, CallingConvention = CallingConvention.Cdecl)]
        public static extern void easyar_DenseSpatialMap_stop(nint This);
        [DllImport(BindingLibraryName, CallingConvention = CallingConvention.Cdecl)]
        public static extern void easyar_DenseSpatialMap_close(nint This);
        /// <summary>
        /// This saveMap writes a handle into Return and returns nothing, whereas
        /// SparseSpatialMap_saveMap returns a bool and hands its result to a callback; the two
        /// share a name but not a shape.
        /// </summary>
        [DllImport(BindingLibraryName, CallingConvention = CallingConvention.Cdecl)]
        public static extern void easyar_DenseSpatialMap_saveMap(nint This, out nint Return);
        /// <summary>
        /// The mesh arrives as a handle in Return; SceneMesh is the region below with vertex,
        /// normal and index getters.
        /// </summary>
        [DllImport(BindingLibraryName, CallingConvention = CallingConvention.Cdecl)]
        public static extern void easyar_DenseSpatialMap_getMesh(nint This, out nint Return);
        /// <summary>
        /// Both the argument and the result are one-byte bools: true goes out as 1 and false as 0,
        /// matching a one-byte C bool rather than a four-byte BOOL.
        /// </summary>
        [DllImport(BindingLibraryName, CallingConvention = CallingConvention.Cdecl)]
        [return: MarshalAs(UnmanagedType.I1)]
        public static extern bool easyar_DenseSpatialMap_updateSceneMesh(nint This, [MarshalAs(UnmanagedType.I1)] bool updateMeshAll);
        [DllImport(BindingLibraryName, CallingConvention = CallingConvention.Cdecl)]
        public static extern void easyar_DenseSpatialMap__dtor(nint This);
        [DllImport(BindingLibraryName, CallingConvention = CallingConvention.Cdecl)]
        public static extern void easyar_DenseSpatialMap__retain(nint This, out nint Return);
        [DllImport(BindingLibraryName, CallingConvention = CallingConvention.Cdecl)]
        public static extern nint easyar_DenseSpatialMap__typeName(nint This);
        #endregion

        #region SceneMesh
        /// <summary>
        /// Parameterless construction, handle written into Return.
        /// </summary>
        [DllImport(BindingLibraryName, CallingConvention = CallingConvention.Cdecl)]
        public static extern void easyar_SceneMesh__ctor(out nint Return);
        /// <summary>
        /// Counts come back as signed int, so they are capped at int.MaxValue and the declaration
        /// does not rule out a negative value; a caller sizing a managed array from them gets an
        /// exception from new T[n] if n is negative.
        /// </summary>
        [DllImport(BindingLibraryName, CallingConvention = CallingConvention.Cdecl)]
        public static extern int easyar_SceneMesh_getNumOfVertexAll(nint This);
        [DllImport(BindingLibraryName, CallingConvention = CallingConvention.Cdecl)]
        public static extern int easyar_SceneMesh_getNumOfIndexAll(nint This);
        /// <summary>
        /// Vertex data arrives as a handle, not an array; the matching count comes from
        /// getNumOfVertexAll on the same SceneMesh handle.
        /// </summary>
        [DllImport(BindingLibraryName, CallingConvention = CallingConvention.Cdecl)]
        public static extern void easyar_SceneMesh_getVerticesAll(nint This, out nint Return);
        [DllImport(BindingLibraryName, CallingConvention = CallingConvention.Cdecl)]
        public static extern void easyar_SceneMesh_getNormalsAll(nint This, out nint Return);
        /// <summary>
        /// Indices follow the same handle-plus-count pattern, with getNumOfIndexAll supplying the
        /// count.
        /// </summary>
        [DllImport(BindingLibraryName, CallingConvention = CallingConvention.Cdecl)]
        public static extern void easyar_SceneMesh_getIndicesAll(nint This, out nint Return);
        /// <summary>
        /// The Incremental set mirrors the All set one for one, with two counts and three data
        /// handles, plus getBlocksInfoIncremental, which has no All counterpart.
        /// </summary>
        [DllImport(BindingLibraryName, CallingConvention = CallingConvention.Cdecl)]
        public static extern int easyar_SceneMesh_getNumOfVertexIncremental(nint This);
        [DllImport(BindingLibraryName, CallingConvention = CallingConvention.Cdecl)]
        public static extern int easyar_SceneMesh_getNumOfIndexIncremental(nint This);
        [DllImport(BindingLibraryName, CallingConvention = CallingConvention.Cdecl)]
        public static extern void easyar_SceneMesh_getVerticesIncremental(nint This, out nint Return);
        [DllImport(BindingLibraryName, CallingConvention = CallingConvention.Cdecl)]
        public static extern void easyar_SceneMesh_getNormalsIncremental(nint This, out nint Return);
        [DllImport(BindingLibraryName, CallingConvention = CallingConvention.Cdecl)]
        public static extern void easyar_SceneMesh_getIndicesIncremental(nint This, out nint Return);
        /// <summary>
        /// Block information comes back as a handle; ListOfBlockInfo_at returns BlockInfo structs
        /// by value, so elements of such a list are copied out rather than referenced.
        /// </summary>
        [DllImport(BindingLibraryName, CallingConvention = CallingConvention.Cdecl)]
        public static extern void easyar_SceneMesh_getBlocksInfoIncremental(nint This, out nint Return);
        /// <summary>
        /// A single float applying to the whole mesh, returned directly.
        /// </summary>
        [DllImport(BindingLibraryName, CallingConvention = CallingConvention.Cdecl)]
        public static extern float easyar_SceneMesh_getBlockDimentionInMeters(nint This);
        [DllImport(BindingLibraryName, CallingConvention = CallingConvention.Cdecl)]
        public static extern void easyar_SceneMesh__dtor(nint This);
        [DllImport(BindingLibraryName, CallingConvention = CallingConvention.Cdecl)]
        public static extern void easyar_SceneMesh__retain(nint This, out nint Return);
        [DllImport(BindingLibraryName, CallingConvention = CallingConvention.Cdecl)]
        public static extern nint easyar_SceneMesh__typeName(nint This);
        #endregion

        #region SurfaceTrackerResult
        /// <summary>
        /// A struct returned by value: the managed Matrix44F must match the native layout so the
        /// returned bytes land in the right fields.
        /// </summary>
        [DllImport(BindingLibraryName, CallingConvention = CallingConvention.Cdecl)]
        public static extern /* easyar_Matrix44F */ Matrix44F easyar_SurfaceTrackerResult_transform(nint This);
        /// <summary>
        /// The enum comes back as its underlying integer; a native value with no matching member
        /// still converts and yields an enum holding an undefined number rather than throwing.
        /// </summary>
        [DllImport(BindingLibraryName, CallingConvention = CallingConvention.Cdecl)]
        public static extern /* easyar_SurfaceTrackingStatus */ SurfaceTrackingStatus easyar_SurfaceTrackerResult_status(nint This);
        [DllImport(BindingLibraryName, CallingConvention = CallingConvention.Cdecl)]
        public static extern void easyar_SurfaceTrackerResult__dtor(nint This);
        [DllImport(BindingLibraryName, CallingConvention = CallingConvention.Cdecl)]
        public static extern void easyar_SurfaceTrackerResult__retain(nint This, out nint Return);
        [DllImport(BindingLibraryName, CallingConvention = CallingConvention.Cdecl)]
        public static extern nint easyar_SurfaceTrackerResult__typeName(nint This);
        /// <summary>
        /// One cast pair only, to and from FrameFilterResult; unlike the target tracker results,
        /// there is no TargetTrackerResult view.
        /// </summary>
        [DllImport(BindingLibraryName, CallingConvention = CallingConvention.Cdecl)]
        public static extern void easyar_castSurfaceTrackerResultToFrameFilterResult(nint This, out nint Return);
        [DllImport(BindingLibraryName, CallingConvention = CallingConvention.Cdecl)]
        public static extern void easyar_tryCastFrameFilterResultToSurfaceTrackerResult(nint This, out nint Return);
        #endregion

        #region SurfaceTracker
        /// <summary>
        /// Static availability check, needing no handle.
        /// </summary>
        [DllImport(BindingLibraryName, CallingConvention = CallingConvention.Cdecl)]
        [return: MarshalAs(UnmanagedType.I1)]
        public static extern bool easyar_SurfaceTracker_isAvailable();
        /// <summary>
        /// Has both an input frame sink and an output frame source, unlike the object trackers'
        /// feedback sink.
        /// </summary>
        [DllImport(BindingLibraryName, CallingConvention = CallingConvention.Cdecl)]
        public static extern void easyar_SurfaceTracker_inputFrameSink(nint This, out nint Return);
        [DllImport(BindingLibraryName, CallingConvention = CallingConvention.Cdecl)]
        public static extern void easyar_SurfaceTracker_outputFrameSource(nint This, out nint Return);
        [DllImport(BindingLibraryName, CallingConvention = CallingConvention.Cdecl)]
        public static extern void easyar_SurfaceTracker_create(out nint Return);
        [DllImport(BindingLibraryName, CallingConvention = CallingConvention.Cdecl)]
        [return: MarshalAs(UnmanagedType.I1)]
        public static extern bool easyar_SurfaceTracker_start(nint This);
        [DllImport(BindingLibraryName, CallingConvention = CallingConvention.Cdecl)]
        public static extern void easyar_SurfaceTracker_stop(nint This);
        [DllImport(BindingLibraryName, CallingConvention = CallingConvention.Cdecl)]
        public static extern void easyar_SurfaceTracker_close(nint This);
        /// <summary>
        /// Vec2F goes by value, so the managed struct must match the native easyar_Vec2F layout;
        /// the point is forwarded without any range check.
        /// </summary>
        [DllImport(BindingLibraryName, CallingConvention = CallingConvention.Cdecl)]
        public static extern void easyar_SurfaceTracker_alignTargetToCameraImagePoint(nint This, /* easyar_Vec2F */ Vec2F cameraImagePoint);
        [DllImport(BindingLibraryName, CallingConvention = CallingConvention.Cdecl)]
        public static extern void easyar_SurfaceTracker__dtor(nint This);
        [DllImport(BindingLibraryName, CallingConvention = CallingConvention.Cdecl)]
        public static extern void easyar_SurfaceTracker__retain(nint This, out nint Return);
        [DllImport(BindingLibraryName, CallingConvention = CallingConvention.Cdecl)]
        public static extern nint easyar_SurfaceTracker__typeName(nint This);
        #endregion

        #region MotionTrackerResult
        /// <summary>
        /// Same by-value Matrix44F return as SurfaceTrackerResult_transform; the two result types
        /// also share the status-getter shape.
        /// </summary>
        [DllImport(BindingLibraryName, CallingConvention = CallingConvention.Cdecl)]
        public static extern /* easyar_Matrix44F */ Matrix44F easyar_MotionTrackerResult_transform(nint This);
        /// <summary>
        /// Returned as the underlying integer of MotionTrackingStatus, with the same conversion
        /// behaviour for unknown values as other enum returns here.
        /// </summary>
        [DllImport(BindingLibraryName, CallingConvention = CallingConvention.Cdecl)]
        public static extern /* easyar_MotionTrackingStatus */ MotionTrackingStatus easyar_MotionTrackerResult_status(nint This);
        [DllImport(BindingLibraryName, CallingConvention = CallingConvention.Cdecl)]
        public static extern void easyar_MotionTrackerResult__dtor(nint This);
        [DllImport(BindingLibraryName, CallingConvention = CallingConvention.Cdecl)]
        public static extern void easyar_MotionTrackerResult__retain(nint This, out nint Return);
        [DllImport(BindingLibraryName, CallingConvention = CallingConvention.Cdecl)]
        public static extern nint easyar_MotionTrackerResult__typeName(nint This);
        /// <summary>
        /// As with SurfaceTrackerResult, the only cast pair connects to FrameFilterResult.
        /// </summary>
        [DllImport(BindingLibraryName, CallingConvention = CallingConvention.Cdecl)]
        public static extern void easyar_castMotionTrackerResultToFrameFilterResult(nint This, out nint Return);
        [DllImport(BindingLibraryName, CallingConvention = CallingConvention.Cdecl)]
        public static extern void easyar_tryCastFrameFilterResultToMotionTrackerResult(nint This, out nint Return);
        #endregion

        #region MotionTracker
        /// <summary>
        /// Static availability check.
        /// </summary>
        [DllImport(BindingLibraryName, CallingConvention = CallingConvention.Cdecl)]
        [return: MarshalAs(UnmanagedType.I1)]
        public static extern bool easyar_MotionTracker_isAvailable();
        /// <summary>
        /// Input sink and output source, the same pair as SurfaceTracker, with a one-byte bool
        /// start and void stop and close below.
        /// </summary>
        [DllImport(BindingLibraryName, CallingConvention = CallingConvention.Cdecl)]
        public static extern void easyar_MotionTracker_inputFrameSink(nint This, out nint Return);
        [DllImport(BindingLibraryName, CallingConvention = CallingConvention.Cdecl)]
        public static extern void easyar_MotionTracker_outputFrameSource(nint This, out nint Return);
        [DllImport(BindingLibraryName, CallingConvention = CallingConvention.Cdecl)]
        public static extern void easyar_MotionTracker_create(out nint Return);
        [DllImport(BindingLibraryName, CallingConvention = CallingConvention.Cdecl)]
        [return: MarshalAs(UnmanagedType.I1)]
        public static extern bool easyar_MotionTracker_start(nint This);
        [DllImport(BindingLibraryName, CallingConvention = CallingConvention.Cdecl)]
        public static extern void easyar_MotionTracker_stop(nint This);
        [DllImport(BindingLibraryName, CallingConvention = CallingConvention.Cdecl)]
        public static extern void easyar_MotionTracker_close(nint This);
        [DllImport(BindingLibraryName, CallingConvention = CallingConvention.Cdecl)]
        public static extern void easyar_MotionTracker__dtor(nint This);
        [DllImport(BindingLibraryName, CallingConvention = CallingConvention.Cdecl)]
        public static extern void easyar_MotionTracker__retain(nint This, out nint Return);
        [DllImport(BindingLibraryName, CallingConvention = CallingConvention.Cdecl)]
        public static extern nint easyar_MotionTracker__typeName(nint This);
        #endregion

        #region MotionTrackerOutputFrameToInputFrameAdapter
        /// <summary>
        /// An adapter exposes one input handle and one output handle, each written to Return.
        /// </summary>
        [DllImport(BindingLibraryName, CallingConvention = CallingConvention.Cdecl)]
        public static extern void easyar_MotionTrackerOutputFrameToInputFrameAdapter_input(nint This, out nint Return);
        [DllImport(BindingLibraryName, CallingConvention = CallingConvention.Cdecl)]
        public static extern void easyar_MotionTrackerOutputFrameToInputFrameAdapter_output(nint This, out nint Return);
        /// <summary>
        /// No start or stop exists in this region, so the only lifecycle calls are create and the
        /// __dtor below.
        /// </summary>
        [DllImport(BindingLibraryName, CallingConvention = CallingConvention.Cdecl)]
        public static extern void easyar_MotionTrackerOutputFrameToInputFrameAdapter_create(out nint Return);
        [DllImport(BindingLibraryName, CallingConvention = CallingConvention.Cdecl)]
        public static extern void easyar_MotionTrackerOutputFrameToInputFrameAdapter__dtor(nint This);
        [DllImport(BindingLibraryName, CallingConvention = CallingConvention.Cdecl)]
        public static extern void easyar_MotionTrackerOutputFrameToInputFrameAdapter__retain(nint This, out nint Return);
        [DllImport(BindingLibraryName, CallingConvention = CallingConvention.Cdecl)]
        public static extern nint easyar_MotionTrackerOutputFrameToInputFrameAdapter__typeName(nint This);
        #endregion

        #region ImageTargetParameters
        /// <summary>
        /// Mirrors ObjectTargetParameters, with an image handle in place of the buffer dictionary
        /// and object path.
        /// </summary>
        [DllImport(BindingLibraryName, CallingConvention = CallingConvention.Cdecl)]
        public static extern void easyar_ImageTargetParameters__ctor(out nint Return);
        [DllImport(BindingLibraryName, CallingConvention = CallingConvention.Cdecl)]
        public static extern void easyar_ImageTargetParameters_image(nint This, out nint Return);
        /// <summary>
        /// The image crosses as a handle; Image is one of the types in TypeNameToConstructor.
        /// </summary>
        [DllImport(BindingLibraryName, CallingConvention = CallingConvention.Cdecl)]
        public static extern void easyar_ImageTargetParameters_setImage(nint This, nint image);
        [DllImport(BindingLibraryName, CallingConvention = CallingConvention.Cdecl)]
        public static extern void easyar_ImageTargetParameters_name(nint This, out nint Return);
        [DllImport(BindingLibraryName, CallingConvention = CallingConvention.Cdecl)]
        public static extern void easyar_ImageTargetParameters_setName(nint This, nint name);
        [DllImport(BindingLibraryName, CallingConvention = CallingConvention.Cdecl)]
        public static extern void easyar_ImageTargetParameters_uid(nint This, out nint Return);
        [DllImport(BindingLibraryName, CallingConvention = CallingConvention.Cdecl)]
        public static extern void easyar_ImageTargetParameters_setUid(nint This, nint uid);
        [DllImport(BindingLibraryName, CallingConvention = CallingConvention.Cdecl)]
        public static extern void easyar_ImageTargetParameters_meta(nint This, out nint Return);
        [DllImport(BindingLibraryName, CallingConvention = CallingConvention.Cdecl)]
        public static extern void easyar_ImageTargetParameters_setMeta(nint This, nint meta);
        [DllImport(BindingLibraryName, CallingConvention = CallingConvention.Cdecl)]
        public static extern float easyar_ImageTargetParameters_scale(nint This);
        /// <summary>
        /// Unlike ObjectTargetParameters_setScale, the parameter here is named scale; both are void
        /// and forward any float unchanged.
        /// </summary>
        [DllImport(BindingLibraryName, CallingConvention = CallingConvention.Cdecl)]
        public static extern void easyar_ImageTargetParameters_setScale(nint This, float scale);
        [DllImport(BindingLibraryName, CallingConvention = CallingConvention.Cdecl)]
        public static extern void easyar_ImageTargetParameters__dtor(nint This);
        [DllImport(BindingLibraryName, CallingConvention = CallingConvention.Cdecl)]
        public static extern void easyar_ImageTargetParameters__retain(nint This, out nint Return);
        [DllImport(BindingLibraryName, CallingConvention = CallingConvention.Cdecl)]
        public static extern nint easyar_ImageTargetParameters__typeName(nint This);
        #endregion

        #region ImageTarget
        /// <summary>
        /// Parameterless construction, handle written into Return.
        /// </summary>
        [DllImport(BindingLibraryName, CallingConvention = CallingConvention.Cdecl)]
        public static extern void easyar_ImageTarget__ctor(out nint Return);
        /// <summary>
        /// Result written into a Detail.OptionalOfImageTarget, the same Optional pattern as the
        /// object and CAD target factories.
        /// </summary>
        [DllImport(BindingLibraryName, CallingConvention = CallingConvention.Cdecl)]
        public static extern void easyar_ImageTarget_createFromParameters(nint parameters, out /* easyar_OptionalOfImageTarget */ Detail.OptionalOfImageTarget Return);
        /// <summary>
        /// Only a path and storage type are taken, with no name, uid, meta or scale, unlike
        /// createFromImageFile.
        /// </summary>
        [DllImport(BindingLibraryName, CallingConvention = CallingConvention.Cdecl)]
        public static extern void easyar_ImageTarget_createFromTargetFile(nint path, /* easyar_StorageType */ StorageType storageType, out /* easyar_OptionalOfImageTarget */ Detail.OptionalOfImageTarget Return);
        /// <summary>
        /// No length travels with the buffer handle, unlike raw-pointer imports such as
        /// easyar_Buffer_wrap, so the size is known only through the object the handle refers to.
        /// </summary>
        [DllImport(BindingLibraryName, CallingConvention = CallingConvention.Cdecl)]
        public static extern void easyar_ImageTarget_createFromTargetData(nint buffer, out /* easyar_OptionalOfImageTarget */ Detail.OptionalOfImageTarget Return);
        /// <summary>
        /// Takes the output path as a handle and reports through a one-byte bool.
        /// </summary>
        [DllImport(BindingLibraryName, CallingConvention = CallingConvention.Cdecl)]
        [return: MarshalAs(UnmanagedType.I1)]
        public static extern bool easyar_ImageTarget_save(nint This, nint path);
        /// <summary>
        /// Same seven-argument shape as the object and CAD createFromObjectFile imports, differing
        /// only in the Optional type written to Return.
        /// </summary>
        [DllImport(BindingLibraryName, CallingConvention = CallingConvention.Cdecl)]
        public static extern void easyar_ImageTarget_createFromImageFile(nint path, /* easyar_StorageType */ StorageType storageType, nint name, nint uid, nint meta, float scale, out /* easyar_OptionalOfImageTarget */ Detail.OptionalOfImageTarget Return);
        [DllImport(BindingLibraryName, CallingConvention = CallingConvention.Cdecl)]
        public static extern void easyar_ImageTarget_setupAll(nint path, /* easyar_StorageType */ StorageType storageType, out nint Return);
        [DllImport(BindingLibraryName, CallingConvention = CallingConvention.Cdecl)]
        public static extern float easyar_ImageTarget_scale(nint This);
        /// <summary>
        /// A float getter with no setter in this region, unlike scale.
        /// </summary>
        [DllImport(BindingLibraryName, CallingConvention = CallingConvention.Cdecl)]
        public static extern float easyar_ImageTarget_aspectRatio(nint This);
        [DllImport(BindingLibraryName, CallingConvention = CallingConvention.Cdecl)]
        [return: MarshalAs(UnmanagedType.I1)]
        public static extern bool easyar_ImageTarget_setScale(nint This, float scale);
        /// <summary>
        /// Returns a handle written to Return; ListOfImage supplies size and at for a list of
        /// images.
        /// </summary>
        [DllImport(BindingLibraryName, CallingConvention = CallingConvention.Cdecl)]
        public static extern void easyar_ImageTarget_images(nint This, out nint Return);
        /// <summary>
        /// The uid, name and meta accessors that follow repeat the ObjectTarget and CADTarget set.
        /// </summary>
        [DllImport(BindingLibraryName, CallingConvention = CallingConvention.Cdecl)]
        public static extern int easyar_ImageTarget_runtimeID(nint This);
        [DllImport(BindingLibraryName, CallingConvention = CallingConvention.Cdecl)]
        public static extern void easyar_ImageTarget_uid(nint This, out nint Return);
        [DllImport(BindingLibraryName, CallingConvention = CallingConvention.Cdecl)]
        public static extern void easyar_ImageTarget_name(nint This, out nint Return);
        [DllImport(BindingLibraryName, CallingConvention = CallingConvention.Cdecl)]
        public static extern void easyar_ImageTarget_setName(nint This, nint name);
        [DllImport(BindingLibraryName, CallingConvention = CallingConvention.Cdecl)]
        public static extern void easyar_ImageTarget_meta(nint This, out nint Return);
        [DllImport(BindingLibraryName, CallingConvention = CallingConvention.Cdecl)]
        public static extern void easyar_ImageTarget_setMeta(nint This, nint data);
        /// <summary>
        /// ImageTarget has no entry in TypeNameToConstructor, so a lookup of "ImageTarget" through
        /// the indexer throws KeyNotFoundException.
        /// </summary>
        [DllImport(BindingLibraryName, CallingConvention = CallingConvention.Cdecl)]
        public static extern void easyar_ImageTarget__dtor(nint This);
        [DllImport(BindingLibraryName, CallingConvention = CallingConvention.Cdecl)]
        public static extern void easyar_ImageTarget__retain(nint This, out nint Return);
        [DllImport(BindingLibraryName, CallingConvention = CallingConvention.Cdecl)]
        public static extern nint easyar_ImageTarget__typeName(nint This);
        /// <summary>
        /// Upcast to Target, reported through Return.
        /// </summary>
        [DllImport(BindingLibraryName, CallingConvention = CallingConvention.Cdecl)]
        public static extern void easyar_castImageTargetToTarget(nint This, out nint Return);
        [DllImport(BindingLibraryName, CallingConvention = CallingConvention.Cdecl)]
        public static extern void easyar_tryCastTargetToImageTarget(nint This, out nint Return);
        #endregion

        #region ImageTrackerResult
        /// <summary>
        /// Same instances getter and setter as the other target tracker results.
        /// </summary>
        [DllImport(BindingLibraryName, CallingConvention = CallingConvention.Cdecl)]
        public static extern void easyar_ImageTrackerResult_targetInstances(nint This, out nint Return);
        [DllImport(BindingLibraryName, CallingConvention = CallingConvention.Cdecl)]
        public static extern void easyar_ImageTrackerResult_setTargetInstances(nint This, nint instances);
        [DllImport(BindingLibraryName, CallingConvention = CallingConvention.Cdecl)]
        public static extern void easyar_ImageTrackerResult__dtor(nint This);
        [DllImport(BindingLibraryName, CallingConvention = CallingConvention.Cdecl)]
        public static extern void easyar_ImageTrackerResult__retain(nint This, out nint Return);
        [DllImport(BindingLibraryName, CallingConvention = CallingConvention.Cdecl)]
        public static extern nint easyar_ImageTrackerResult__typeName(nint This);
        /// <summary>
        /// Two cast pairs again, to FrameFilterResult and to TargetTrackerResult.
        /// </summary>
        [DllImport(BindingLibraryName, CallingConvention = CallingConvention.Cdecl)]
        public static extern void easyar_castImageTrackerResultToFrameFilterResult(nint This, out nint Return);
        [DllImport(BindingLibraryName, CallingConvention = CallingConvention.Cdecl)]
        public static extern void easyar_tryCastFrameFilterResultToImageTrackerResult(nint This, out nint Return);
        [DllImport(BindingLibraryName, CallingConvention = CallingConvention.Cdecl)]
        public static extern void easyar_castImageTrackerResultToTargetTrackerResult(nint This, out nint Return);
        [DllImport(BindingLibraryName, CallingConvention = CallingConvention.Cdecl)]
        public static extern void easyar_tryCastTargetTrackerResultToImageTrackerResult(nint This, out nint Return);
        #endregion

        #region ImageTracker
        /// <summary>
        /// Static availability check.
        /// </summary>
        [DllImport(BindingLibraryName, CallingConvention = CallingConvention.Cdecl)]
        [return: MarshalAs(UnmanagedType.I1)]
        public static extern bool easyar_ImageTracker_isAvailable();
        [DllImport(BindingLibraryName, CallingConvention = CallingConvention.Cdecl)]
        public static extern void easyar_ImageTracker_feedbackFrameSink(nint This, out nint Return);
        [DllImport(BindingLibraryName, CallingConvention = CallingConvention.Cdecl)]
        public static extern void easyar_ImageTracker_outputFrameSource(nint This, out nint Return);
        /// <summary>
        /// Parameterless creation; createWithMode below is the alternative that takes an
        /// ImageTrackerMode.
        /// </summary>
        [DllImport(BindingLibraryName, CallingConvention = CallingConvention.Cdecl)]
        public static extern void easyar_ImageTracker_create(out nint Return);
        /// <summary>
        /// The mode enum is passed as its underlying integer, and the result handle is written to
        /// Return as with create.
        /// </summary>
        [DllImport(BindingLibraryName, CallingConvention = CallingConvention.Cdecl)]
        public static extern void easyar_ImageTracker_createWithMode(/* easyar_ImageTrackerMode */ ImageTrackerMode trackMode, out nint Return);
        [DllImport(BindingLibraryName, CallingConvention = CallingConvention.Cdecl)]
        [return: MarshalAs(UnmanagedType.I1)]
        public static extern bool easyar_ImageTracker_start(nint This);
        [DllImport(BindingLibraryName, CallingConvention = CallingConvention.Cdecl)]
        public static extern void easyar_ImageTracker_stop(nint This);
        [DllImport(BindingLibraryName, CallingConvention = CallingConvention.Cdecl)]
        public static extern void easyar_ImageTracker_close(nint This);
        /// <summary>
        /// Same scheduler-and-callback shape as the object and CAD trackers' loadTarget.
        /// </summary>
        [DllImport(BindingLibraryName, CallingConvention = CallingConvention.Cdecl)]
        public static extern void easyar_ImageTracker_loadTarget(nint This, nint target, nint callbackScheduler, Detail.FunctorOfVoidFromTargetAndBool callback);
        [DllImport(BindingLibraryName, CallingConvention = CallingConvention.Cdecl)]
        public static extern void easyar_ImageTracker_unloadTarget(nint This, nint target, nint callbackScheduler, Detail.FunctorOfVoidFromTargetAndBool callback);
        [DllImport(BindingLibraryName, CallingConvention = CallingConvention.Cdecl)]
        public static extern void easyar_ImageTracker_targets(nint This, out nint Return);
        /// <summary>
        /// Unchecked int count with a one-byte bool result, identical in shape to
        /// ObjectTracker_setSimultaneousNum.
        /// </summary>
        [DllImport(BindingLibraryName, CallingConvention = CallingConvention.Cdecl)]
        [return: MarshalAs(UnmanagedType.I1)]
        public static extern bool easyar_ImageTracker_setSimultaneousNum(nint This, int num);
        [DllImport(BindingLibraryName, CallingConvention = CallingConvention.Cdecl)]
        public static extern int easyar_ImageTracker_simultaneousNum(nint This);
        [DllImport(BindingLibraryName, CallingConvention = CallingConvention.Cdecl)]
        public static extern void easyar_ImageTracker__dtor(nint This);
        [DllImport(BindingLibraryName, CallingConvention = CallingConvention.Cdecl)]
        public static extern void easyar_ImageTracker__retain(nint This, out nint Return);
        [DllImport(BindingLibraryName, CallingConvention = CallingConvention.Cdecl)]
        public static extern nint easyar_ImageTracker__typeName(nint This);
        #endregion

        #region Recorder
        /// <summary>
        /// Static availability check.
        /// </summary>
        [DllImport(BindingLibraryName, CallingConvention = CallingConvention.Cdecl)]
        [return: MarshalAs(UnmanagedType.I1)]
        public static extern bool easyar_Recorder_isAvailable();
        /// <summary>
        /// Static: it takes only a scheduler and an optional callback, so it can run before any
        /// Recorder exists; the void return means any outcome arrives only through the callback.
        /// </summary>
        [DllImport(BindingLibraryName, CallingConvention = CallingConvention.Cdecl)]
        public static extern void easyar_Recorder_requestPermissions(nint callbackScheduler, Detail.OptionalOfFunctorOfVoidFromPermissionStatusAndString permissionCallback);
        /// <summary>
        /// The configuration is a handle, such as one made by RecorderConfiguration__ctor, and the
        /// status callback is fixed at creation; this region has no setter for it.
        /// </summary>
        [DllImport(BindingLibraryName, CallingConvention = CallingConvention.Cdecl)]
        public static extern void easyar_Recorder_create(nint config, nint callbackScheduler, Detail.OptionalOfFunctorOfVoidFromRecordStatusAndString statusCallback, out nint Return);
        /// <summary>
        /// Recorder start returns void while stop returns a bool, the reverse of the tracker types,
        /// where start reports a bool and stop is void.
        /// </summary>
        [DllImport(BindingLibraryName, CallingConvention = CallingConvention.Cdecl)]
        public static extern void easyar_Recorder_start(nint This);
        /// <summary>
        /// Width and height are separate ints forwarded unchecked next to the texture handle;
        /// nothing on the managed side ties them to the texture's actual size.
        /// </summary>
        [DllImport(BindingLibraryName, CallingConvention = CallingConvention.Cdecl)]
        public static extern void easyar_Recorder_updateFrame(nint This, nint texture, int width, int height);
        /// <summary>
        /// One-byte bool result, the only feedback from stopping.
        /// </summary>
        [DllImport(BindingLibraryName, CallingConvention = CallingConvention.Cdecl)]
        [return: MarshalAs(UnmanagedType.I1)]
        public static extern bool easyar_Recorder_stop(nint This);
        [DllImport(BindingLibraryName, CallingConvention = CallingConvention.Cdecl)]
        public static extern void easyar_Recorder__dtor(nint This);
        [DllImport(BindingLibraryName, CallingConvention = CallingConvention.Cdecl)]
        public static extern void easyar_Recorder__retain(nint This, out nint Return);
        [DllImport(BindingLibraryName, CallingConvention = CallingConvention.Cdecl)]
        public static extern nint easyar_Recorder__typeName(nint This);
        #endregion

        #region RecorderConfiguration
        /// <summary>
        /// Parameterless construction; the setters below configure the handle before it is passed
        /// to Recorder_create.
        /// </summary>
        [DllImport(BindingLibraryName, CallingConvention = CallingConvention.Cdecl)]
        public static extern void easyar_RecorderConfiguration__ctor(out nint Return);
        /// <summary>
        /// The path is a handle, not a managed string.
        /// </summary>
        [DllImport(BindingLibraryName, CallingConvention = CallingConvention.Cdecl)]
        public static extern void easyar_RecorderConfiguration_setOutputFile(nint This, nint path);
        /// <summary>
        /// setProfile alone among these configuration setters returns a bool; every other setter in
        /// this region is void and gives no sign of rejection.
        /// </summary>
        [DllImport(BindingLibraryName, CallingConvention = CallingConvention.Cdecl)]
        [return: MarshalAs(UnmanagedType.I1)]
        public static extern bool easyar_RecorderConfiguration_setProfile(nint This, /* easyar_RecordProfile */ RecordProfile profile);
        /// <summary>
        /// The size is an enum passed as its underlying integer.
        /// </summary>
        [DllImport(BindingLibraryName, CallingConvention = CallingConvention.Cdecl)]
        public static extern void easyar_RecorderConfiguration_setVideoSize(nint This, /* easyar_RecordVideoSize */ RecordVideoSize framesize);
        /// <summary>
        /// Integer settings go through as int without range checks; a bitrate of 0 or -1, for
        /// example, reaches native code unchanged.
        /// </summary>
        [DllImport(BindingLibraryName, CallingConvention = CallingConvention.Cdecl)]
        public static extern void easyar_RecorderConfiguration_setVideoBitrate(nint This, int bitrate);
        [DllImport(BindingLibraryName, CallingConvention = CallingConvention.Cdecl)]
        public static extern void easyar_RecorderConfiguration_setChannelCount(nint This, int count);
        /// <summary>
        /// Sample rate is forwarded as a plain int, like the two bitrates and the channel count.
        /// </summary>
        [DllImport(BindingLibraryName, CallingConvention = CallingConvention.Cdecl)]
        public static extern void easyar_RecorderConfiguration_setAudioSampleRate(nint This, int samplerate);
        [DllImport(BindingLibraryName, CallingConvention = CallingConvention.Cdecl)]
        public static extern void easyar_RecorderConfiguration_setAudioBitrate(nint This, int bitrate);
        /// <summary>
        /// Orientation and zoom mode are enums marshalled as their underlying integers.
        /// </summary>
        [DllImport(BindingLibraryName, CallingConvention = CallingConvention.Cdecl)]
        public static extern void easyar_RecorderConfiguration_setVideoOrientation(nint This, /* easyar_RecordVideoOrientation */ RecordVideoOrientation mode);
        [DllImport(BindingLibraryName, CallingConvention = CallingConvention.Cdecl)]
        public static extern void easyar_RecorderConfiguration_setZoomMode(nint This, /* easyar_RecordZoomMode */ RecordZoomMode mode);
        [DllImport(BindingLibraryName, CallingConvention = CallingConvention.Cdecl)]
        public static extern void easyar_RecorderConfiguration__dtor(nint This);
        [DllImport(BindingLibraryName, CallingConvention = CallingConvention.Cdecl)]
        public static extern void easyar_RecorderConfiguration__retain(nint This, out nint Return);
        [DllImport(BindingLibraryName, CallingConvention = CallingConvention.Cdecl)]
        public static extern nint easyar_RecorderConfiguration__typeName(nint This);
        #endregion

        #region SparseSpatialMapResult
        /// <summary>
        /// The status enum comes back directly, not through an out parameter.
        /// </summary>
        [DllImport(BindingLibraryName, CallingConvention = CallingConvention.Cdecl)]
        public static extern /* easyar_MapTrackingStatus */ MapTrackingStatus easyar_SparseSpatialMapResult_getMapTrackingStatus(nint This);
        /// <summary>
        /// Two poses with identical signatures; only the import name separates them, so a swapped
        /// call compiles and runs silently.
        /// </summary>
        [DllImport(BindingLibraryName, CallingConvention = CallingConvention.Cdecl)]
        public static extern /* easyar_Matrix44F */ Matrix44F easyar_SparseSpatialMapResult_getVioPose(nint This);
        [DllImport(BindingLibraryName, CallingConvention = CallingConvention.Cdecl)]
        public static extern /* easyar_Matrix44F */ Matrix44F easyar_SparseSpatialMapResult_getMapPose(nint This);
        /// <summary>
        /// One-byte bool result with no arguments beyond the handle.
        /// </summary>
        [DllImport(BindingLibraryName, CallingConvention = CallingConvention.Cdecl)]
        [return: MarshalAs(UnmanagedType.I1)]
        public static extern bool easyar_SparseSpatialMapResult_getLocalizedStatus(nint This);
        /// <summary>
        /// The id arrives as a handle in Return, not as a managed string.
        /// </summary>
        [DllImport(BindingLibraryName, CallingConvention = CallingConvention.Cdecl)]
        public static extern void easyar_SparseSpatialMapResult_getCurrentLocalizedMapID(nint This, out nint Return);
        [DllImport(BindingLibraryName, CallingConvention = CallingConvention.Cdecl)]
        public static extern void easyar_SparseSpatialMapResult__dtor(nint This);
        [DllImport(BindingLibraryName, CallingConvention = CallingConvention.Cdecl)]
        public static extern void easyar_SparseSpatialMapResult__retain(nint This, out nint Return);
        [DllImport(BindingLibraryName, CallingConvention = CallingConvention.Cdecl)]
        public static extern nint easyar_SparseSpatialMapResult__typeName(nint This);
        [DllImport(BindingLibraryName, CallingConvention = CallingConvention.Cdecl)]
        public static extern void easyar_castSparseSpatialMapResultToFrameFilterResult(nint This, out nint Return);
        [DllImport(BindingLibraryName, CallingConvention = CallingConvention.Cdecl)]
        public static extern void easyar_tryCastFrameFilterResultToSparseSpatialMapResult(nint This, out nint Return);
        #endregion

        #region PlaneData
        /// <summary>
        /// Parameterless construction, handle written into Return.
        /// </summary>
        [DllImport(BindingLibraryName, CallingConvention = CallingConvention.Cdecl)]
        public static extern void easyar_PlaneData__ctor(out nint Return);
        /// <summary>
        /// Type enum returned by value as its underlying integer.
        /// </summary>
        [DllImport(BindingLibraryName, CallingConvention = CallingConvention.Cdecl)]
        public static extern /* easyar_PlaneType */ PlaneType easyar_PlaneData_getType(nint This);
        [DllImport(BindingLibraryName, CallingConvention = CallingConvention.Cdecl)]
        public static extern /* easyar_Matrix44F */ Matrix44F easyar_PlaneData_getPose(nint This);
        /// <summary>
        /// Only X and Z extents are exposed; this region has no Y extent import.
        /// </summary>
        [DllImport(BindingLibraryName, CallingConvention = CallingConvention.Cdecl)]
        public static extern float easyar_PlaneData_getExtentX(nint This);
        [DllImport(BindingLibraryName, CallingConvention = CallingConvention.Cdecl)]
        public static extern float easyar_PlaneData_getExtentZ(nint This);
        [DllImport(BindingLibraryName, CallingConvention = CallingConvention.Cdecl)]
        public static extern void easyar_PlaneData__dtor(nint This);
        [DllImport(BindingLibraryName, CallingConvention = CallingConvention.Cdecl)]
        public static extern void easyar_PlaneData__retain(nint This, out nint Return);
        [DllImport(BindingLibraryName, CallingConvention = CallingConvention.Cdecl)]
        public static extern nint easyar_PlaneData__typeName(nint This);
        #endregion

        #region SparseSpatialMapConfig
        /// <summary>
        /// Parameterless construction; its handle is what SparseSpatialMap_setConfig takes.
        /// </summary>
        [DllImport(BindingLibraryName, CallingConvention = CallingConvention.Cdecl)]
        public static extern void easyar_SparseSpatialMapConfig__ctor(out nint Return);
        /// <summary>
        /// Enum setter and getter pairs; the getters return the enum directly rather than through
        /// out, unlike handle-valued getters.
        /// </summary>
        [DllImport(BindingLibraryName, CallingConvention = CallingConvention.Cdecl)]
        public static extern void easyar_SparseSpatialMapConfig_setLocalizeConfig(nint This, /* easyar_LocalizeConfig */ LocalizeConfig value);
        [DllImport(BindingLibraryName, CallingConvention = CallingConvention.Cdecl)]
        public static extern /* easyar_LocalizeConfig */ LocalizeConfig easyar_SparseSpatialMapConfig_getLocalizeConfig(nint This);
        /// <summary>
        /// Same by-value enum pattern as the localize pair above.
        /// </summary>
        [DllImport(BindingLibraryName, CallingConvention = CallingConvention.Cdecl)]
        public static extern void easyar_SparseSpatialMapConfig_setMapConfig(nint This, /* easyar_MapConfig */ MapConfig value);
        [DllImport(BindingLibraryName, CallingConvention = CallingConvention.Cdecl)]
        public static extern /* easyar_MapConfig */ MapConfig easyar_SparseSpatialMapConfig_getMapConfig(nint This);
        [DllImport(BindingLibraryName, CallingConvention = CallingConvention.Cdecl)]
        public static extern void easyar_SparseSpatialMapConfig__dtor(nint This);
        [DllImport(BindingLibraryName, CallingConvention = CallingConvention.Cdecl)]
        public static extern void easyar_SparseSpatialMapConfig__retain(nint This, out nint Return);
        [DllImport(BindingLibraryName, CallingConvention = CallingConvention.Cdecl)]
        public static extern nint easyar_SparseSpatialMapConfig__typeName(nint This);
        #endregion

        #region SparseSpatialMap
        /// <summary>
        /// Static availability check.
        /// </summary>
        [DllImport(BindingLibraryName, CallingConvention = CallingConvention.Cdecl)]
        [return: MarshalAs(UnmanagedType.I1)]
        public static extern bool easyar_SparseSpatialMap_isAvailable();
        /// <summary>
        /// Input sink and output source, like SurfaceTracker and MotionTracker.
        /// </summary>
        [DllImport(BindingLibraryName, CallingConvention = CallingConvention.Cdecl)]
        public static extern void easyar_SparseSpatialMap_inputFrameSink(nint This, out nint Return);
        [DllImport(BindingLibraryName, CallingConvention = CallingConvention.Cdecl)]
        public static extern void easyar_SparseSpatialMap_outputFrameSource(nint This, out nint Return);
        [DllImport(BindingLibraryName, CallingConvention = CallingConvention.Cdecl)]
        public static extern void easyar_SparseSpatialMap_create(out nint Return);
        [DllImport(BindingLibraryName, CallingConvention = CallingConvention.Cdecl)]
        [return: MarshalAs(UnmanagedType.I1)]
        public static extern bool easyar_SparseSpatialMap_start(nint This);
        [DllImport(BindingLibraryName, CallingConvention = CallingConvention.Cdecl)]
        public static extern void easyar_SparseSpatialMap_stop(nint This);
        [DllImport(BindingLibraryName, CallingConvention = CallingConvention.Cdecl)]
        public static extern void easyar_SparseSpatialMap_close(nint This);
        /// <summary>
        /// The point cloud arrives as a handle in Return.
        /// </summary>
        [DllImport(BindingLibraryName, CallingConvention = CallingConvention.Cdecl)]
        public static extern void easyar_SparseSpatialMap_getPointCloudBuffer(nint This, out nint Return);
        /// <summary>
        /// Planes come back as one handle; ListOfPlaneData provides size and at for a list of
        /// PlaneData handles.
        /// </summary>
        [DllImport(BindingLibraryName, CallingConvention = CallingConvention.Cdecl)]
        public static extern void easyar_SparseSpatialMap_getMapPlanes(nint This, out nint Return);
        /// <summary>
        /// The image point goes by value as Vec2F; the result handle is written into Return.
        /// </summary>
        [DllImport(BindingLibraryName, CallingConvention = CallingConvention.Cdecl)]
        public static extern void easyar_SparseSpatialMap_hitTestAgainstPointCloud(nint This, /* easyar_Vec2F */ Vec2F cameraImagePoint, out nint Return);
        /// <summary>
        /// Same input and output shape as hitTestAgainstPointCloud; only the native function
        /// differs.
        /// </summary>
        [DllImport(BindingLibraryName, CallingConvention = CallingConvention.Cdecl)]
        public static extern void easyar_SparseSpatialMap_hitTestAgainstPlanes(nint This, /* easyar_Vec2F */ Vec2F cameraImagePoint, out nint Return);
        /// <summary>
        /// The callback type is not wrapped in an Optional, unlike loadMap and unloadMap, so a
        /// callback is required here while those accept an optional one. The bool comes back from
        /// the call itself, separately from whatever the callback receives later.
        /// </summary>
        [DllImport(BindingLibraryName, CallingConvention = CallingConvention.Cdecl)]
        [return: MarshalAs(UnmanagedType.I1)]
        public static extern bool easyar_SparseSpatialMap_saveMap(nint This, nint callbackScheduler, Detail.FunctorOfVoidFromOptionalOfBuffer resultCallBack);
        /// <summary>
        /// Map data and map id are both handles, and the bool return is available immediately while
        /// the optional callback reports later on the given scheduler.
        /// </summary>
        [DllImport(BindingLibraryName, CallingConvention = CallingConvention.Cdecl)]
        [return: MarshalAs(UnmanagedType.I1)]
        public static extern bool easyar_SparseSpatialMap_loadMap(nint This, nint pMapData, nint mapID, nint callbackScheduler, Detail.OptionalOfFunctorOfVoidFromBool resultCallBack);
        /// <summary>
        /// Takes only the map id, with no data handle, otherwise matching loadMap's scheduler and
        /// optional callback.
        /// </summary>
        [DllImport(BindingLibraryName, CallingConvention = CallingConvention.Cdecl)]
        [return: MarshalAs(UnmanagedType.I1)]
        public static extern bool easyar_SparseSpatialMap_unloadMap(nint This, nint mapID, nint callbackScheduler, Detail.OptionalOfFunctorOfVoidFromBool resultCallBack);
        /// <summary>
        /// The config is a handle, such as one from SparseSpatialMapConfig__ctor; the void return
        /// gives no acknowledgement.
        /// </summary>
        [DllImport(BindingLibraryName, CallingConvention = CallingConvention.Cdecl)]
        public static extern void easyar_SparseSpatialMap_setConfig(nint This, nint config);
        [DllImport(BindingLibraryName, CallingConvention = CallingConvention.Cdecl)]
        public static extern void easyar_SparseSpatialMap_getConfig(nint This, out nint Return);
        /// <summary>
        /// Start and stop of localization both return one-byte bools, unlike the void stop of the
        /// tracker lifecycle.
        /// </summary>
        [DllImport(BindingLibraryName, CallingConvention = CallingConvention.Cdecl)]
        [return: MarshalAs(UnmanagedType.I1)]
        public static extern bool easyar_SparseSpatialMap_startLocalize(nint This);
        [DllImport(BindingLibraryName, CallingConvention = CallingConvention.Cdecl)]
        [return: MarshalAs(UnmanagedType.I1)]
        public static extern bool easyar_SparseSpatialMap_stopLocalize(nint This);
        [DllImport(BindingLibraryName, CallingConvention = CallingConvention.Cdecl)]
        public static extern void easyar_SparseSpatialMap__dtor(nint This);
        [DllImport(BindingLibraryName, CallingConvention = CallingConvention.Cdecl)]
        public static extern void easyar_SparseSpatialMap__retain(nint This, out nint Return);
        [DllImport(BindingLibraryName, CallingConvention = CallingConvention.Cdecl)]
        public static extern nint easyar_SparseSpatialMap__typeName(nint This);
        #endregion

        #region ImageHelper
        /// <summary>
        /// Static decode of a buffer handle, with the result written into a Detail.OptionalOfImage;
        /// Image is one of the types listed in TypeNameToConstructor.
        /// </summary>
        [DllImport(BindingLibraryName, CallingConvention = CallingConvention.Cdecl)]
        public static extern void easyar_ImageHelper_decode(nint buffer, out /* easyar_OptionalOfImage */ Detail.OptionalOfImage Return);
        #endregion

        #region CallbackScheduler
        /// <summary>
        /// The base scheduler region has no constructor; handles of this type come from the cast
        /// imports of the Delayed and Immediate scheduler regions.
        /// </summary>
        [DllImport(BindingLibraryName, CallingConvention = CallingConvention.Cdecl)]
        public static extern void easyar_CallbackScheduler__dtor(nint This);
        [DllImport(BindingLibraryName, CallingConvention = CallingConvention.Cdecl)]
        public static extern void easyar_CallbackScheduler__retain(nint This, out nint Return);
        [DllImport(BindingLibraryName, CallingConvention = CallingConvention.Cdecl)]
        public static extern nint easyar_CallbackScheduler__typeName(nint This);
        #endregion

        #region DelayedCallbackScheduler
        /// <summary>
        /// Parameterless construction of a scheduler handle that can be passed wherever a
        /// callbackScheduler argument is taken.
        /// </summary>
        [DllImport(BindingLibraryName, CallingConvention = CallingConvention.Cdecl)]
        public static extern void easyar_DelayedCallbackScheduler__ctor(out nint Return);
        /// <summary>
        /// Each managed call is exactly one native call returning a one-byte bool; a loop such as
        /// while (runOne(h)) {} keeps calling until the first false result.
        /// </summary>
        [DllImport(BindingLibraryName, CallingConvention = CallingConvention.Cdecl)]
        [return: MarshalAs(UnmanagedType.I1)]
        public static extern bool easyar_DelayedCallbackScheduler_runOne(nint This);
        [DllImport(BindingLibraryName, CallingConvention = CallingConvention.Cdecl)]
        public static extern void easyar_DelayedCallbackScheduler__dtor(nint This);
        [DllImport(BindingLibraryName, CallingConvention = CallingConvention.Cdecl)]
        public static extern void easyar_DelayedCallbackScheduler__retain(nint This, out nint Return);
        [DllImport(BindingLibraryName, CallingConvention = CallingConvention.Cdecl)]
        public static extern nint easyar_DelayedCallbackScheduler__typeName(nint This);
        /// <summary>
        /// Upcasts to the base CallbackScheduler view, with the try-cast below going the other way.
        /// </summary>
        [DllImport(BindingLibraryName, CallingConvention = CallingConvention.Cdecl)]
        public static extern void easyar_castDelayedCallbackSchedulerToCallbackScheduler(nint This, out nint Return);
        [DllImport(BindingLibraryName, CallingConvention = CallingConvention.Cdecl)]
        public static extern void easyar_tryCastCallbackSchedulerToDelayedCallbackScheduler(nint This, out nint Return);
        #endregion

        #region ImmediateCallbackScheduler
        /// <summary>
        /// Static getter with no arguments; ImmediateCallbackScheduler is listed in
        /// TypeNameToConstructor, so the handle can be wrapped by name.
        /// </summary>
        [DllImport(BindingLibraryName, CallingConvention = CallingConvention.Cdecl)]
        public static extern void easyar_ImmediateCallbackScheduler_getDefault(out nint Return);
        [DllImport(BindingLibraryName, CallingConvention = CallingConvention.Cdecl)]
        public static extern void easyar_ImmediateCallbackScheduler__dtor(nint This);
        [DllImport(BindingLibraryName, CallingConvention = CallingConvention.Cdecl)]
        public static extern void easyar_ImmediateCallbackScheduler__retain(nint This, out nint Return);
        [DllImport(BindingLibraryName, CallingConvention = CallingConvention.Cdecl)]
        public static extern nint easyar_ImmediateCallbackScheduler__typeName(nint This);
        /// <summary>
        /// Same upcast and try-cast pair as DelayedCallbackScheduler.
        /// </summary>
        [DllImport(BindingLibraryName, CallingConvention = CallingConvention.Cdecl)]
        public static extern void easyar_castImmediateCallbackSchedulerToCallbackScheduler(nint This, out nint Return);
        [DllImport(BindingLibraryName, CallingConvention = CallingConvention.Cdecl)]
        public static extern void easyar_tryCastCallbackSchedulerToImmediateCallbackScheduler(nint This, out nint Return);
        #endregion

        #region CameraDevice
        /// <summary>
        /// Parameterless construction; CameraDeviceSelector_createCameraDevice is the other import
        /// shown that yields a camera device handle.
        /// </summary>
        [DllImport(BindingLibraryName, CallingConvention = CallingConvention.Cdecl)]
        public static extern void easyar_CameraDevice__ctor(out nint Return);
        /// <summary>
        /// Static availability check, needing no handle.
        /// </summary>
        [DllImport(BindingLibraryName, CallingConvention = CallingConvention.Cdecl)]
        [return: MarshalAs(UnmanagedType.I1)]
        public static extern bool easyar_CameraDevice_isAvailable();
        /// <summary>
        /// Enum getter and setter for the API type, each passing the enum as its underlying
        /// integer.
        /// </summary>
        [DllImport(BindingLibraryName, CallingConvention = CallingConvention.Cdecl)]
        public static extern /* easyar_AndroidCameraApiType */ AndroidCameraApiType easyar_CameraDevice_androidCameraApiType(nint This);
        [DllImport(BindingLibraryName, CallingConvention = CallingConvention.Cdecl)]
        public static extern void easyar_CameraDevice_setAndroidCameraApiType(nint This, /* easyar_AndroidCameraApiType */ AndroidCameraApiType type);
        /// <summary>
        /// Capacity is a plain int in both directions; the setter forwards any value unchecked and
        /// returns void.
        /// </summary>
        [DllImport(BindingLibraryName, CallingConvention = CallingConvention.Cdecl)]
        public static extern int easyar_CameraDevice_bufferCapacity(nint This);
        [DllImport(BindingLibraryName, CallingConvention = CallingConvention.Cdecl)]
        public static extern void easyar_CameraDevice_setBufferCapacity(nint This, int capacity);
        /// <summary>
        /// The frame source handle is written to Return; this is how camera frames enter the source
        /// and sink graph below.
        /// </summary>
        [DllImport(BindingLibraryName, CallingConvention = CallingConvention.Cdecl)]
        public static extern void easyar_CameraDevice_inputFrameSource(nint This, out nint Return);
        /// <summary>
        /// The state callback is wrapped in an Optional and paired with a scheduler handle, the
        /// same pattern as the other callback setters.
        /// </summary>
        [DllImport(BindingLibraryName, CallingConvention = CallingConvention.Cdecl)]
        public static extern void easyar_CameraDevice_setStateChangedCallback(nint This, nint callbackScheduler, Detail.OptionalOfFunctorOfVoidFromCameraState stateChangedCallback);
        /// <summary>
        /// Same parameter types as easyar_Recorder_requestPermissions, including
        /// Detail.OptionalOfFunctorOfVoidFromPermissionStatusAndString, so one callback wrapper
        /// type serves both.
        /// </summary>
        [DllImport(BindingLibraryName, CallingConvention = CallingConvention.Cdecl)]
        public static extern void easyar_CameraDevice_requestPermissions(nint callbackScheduler, Detail.OptionalOfFunctorOfVoidFromPermissionStatusAndString permissionCallback);
        /// <summary>
        /// Opening by an int index forwards the value unchecked; the one-byte bool is the only
        /// result.
        /// </summary>
        [DllImport(BindingLibraryName, CallingConvention = CallingConvention.Cdecl)]
        [return: MarshalAs(UnmanagedType.I1)]
        public static extern bool easyar_CameraDevice_openWithIndex(nint This, int cameraIndex);
        /// <summary>
        /// The alternative open takes a CameraDeviceType enum instead of an index, also reporting
        /// through a one-byte bool.
        /// </summary>
        [DllImport(BindingLibraryName, CallingConvention = CallingConvention.Cdecl)]
        [return: MarshalAs(UnmanagedType.I1)]
        public static extern bool easyar_CameraDevice_openWithType(nint This, /* easyar_CameraDeviceType */ CameraDeviceType type);
        /// <summary>
        /// One-byte bool start, void stop and close, the same lifecycle shape as the trackers.
        /// </summary>
        [DllImport(BindingLibraryName, CallingConvention = CallingConvention.Cdecl)]
        [return: MarshalAs(UnmanagedType.I1)]
        public static extern bool easyar_CameraDevice_start(nint This);
        [DllImport(BindingLibraryName, CallingConvention = CallingConvention.Cdecl)]
        public static extern void easyar_CameraDevice_stop(nint This);
        [DllImport(BindingLibraryName, CallingConvention = CallingConvention.Cdecl)]
        public static extern void easyar_CameraDevice_close(nint This);
        /// <summary>
        /// Returns the device type enum directly as its underlying integer.
        /// </summary>
        [DllImport(BindingLibraryName, CallingConvention = CallingConvention.Cdecl)]
        public static extern /* easyar_CameraDeviceType */ CameraDeviceType easyar_CameraDevice_type(nint This);
        /// <summary>
        /// The parameters handle is written into Return; CameraParameters is one of the types
        /// TypeNameToConstructor can wrap.
        /// </summary>
        [DllImport(BindingLibraryName, CallingConvention = CallingConvention.Cdecl)]
        public static extern void easyar_CameraDevice_cameraParameters(nint This, out nint Return);
        [DllImport(BindingLibraryName, CallingConvention = CallingConvention.Cdecl)]
        public static extern void easyar_CameraDevice_setCameraParameters(nint This, nint cameraParameters);
        /// <summary>
        /// Vec2I returned by value, so the managed struct must match the native layout.
        /// </summary>
        [DllImport(BindingLibraryName, CallingConvention = CallingConvention.Cdecl)]
        public static extern /* easyar_Vec2I */ Vec2I easyar_CameraDevice_size(nint This);
        /// <summary>
        /// A loop for (int i = 0; i &lt; count; i++) over this count calls supportedSize with each
        /// index once: a count of 3 yields calls with 0, 1 and 2. The managed side does no bounds
        /// check of its own.
        /// </summary>
        [DllImport(BindingLibraryName, CallingConvention = CallingConvention.Cdecl)]
        public static extern int easyar_CameraDevice_supportedSizeCount(nint This);
        [DllImport(BindingLibraryName, CallingConvention = CallingConvention.Cdecl)]
        public static extern /* easyar_Vec2I */ Vec2I easyar_CameraDevice_supportedSize(nint This, int index);
        /// <summary>
        /// Takes the size by value as Vec2I and reports through a one-byte bool.
        /// </summary>
        [DllImport(BindingLibraryName, CallingConvention = CallingConvention.Cdecl)]
        [return: MarshalAs(UnmanagedType.I1)]
        public static extern bool easyar_CameraDevice_setSize(nint This, /* easyar_Vec2I */ Vec2I size);
        /// <summary>
        /// Count for the frame-rate ranges, read the same way as supportedSizeCount.
        /// </summary>
        [DllImport(BindingLibraryName, CallingConvention = CallingConvention.Cdecl)]
        public static extern int easyar_CameraDevice_supportedFrameRateRangeCount(nint This);
        /// <summary>
        /// Lower and Upper take the same index argument and are separate native calls, so reading
        /// both bounds of one entry costs two crossings.
        /// </summary>
        [DllImport(BindingLibraryName, CallingConvention = CallingConvention.Cdecl)]
        public static extern float easyar_CameraDevice_supportedFrameRateRangeLower(nint This, int index);
        [DllImport(BindingLibraryName, CallingConvention = CallingConvention.Cdecl)]
        public static extern float easyar_CameraDevice_supportedFrameRateRangeUpper(nint This, int index);
        /// <summary>
        /// Returns an int, the same type as setFrameRateRange's index parameter, rather than a pair
        /// of floats.
        /// </summary>
        [DllImport(BindingLibraryName, CallingConvention = CallingConvention.Cdecl)]
        public static extern int easyar_CameraDevice_frameRateRange(nint This);
        /// <summary>
        /// The int index is forwarded unchecked; the one-byte bool is the only result.
        /// </summary>
        [DllImport(BindingLibraryName, CallingConvention = CallingConvention.Cdecl)]
        [return: MarshalAs(UnmanagedType.I1)]
        public static extern bool easyar_CameraDevice_setFrameRateRange(nint This, int index);
        /// <summary>
        /// The torch flag is passed as a one-byte bool and the result comes back the same way.
        /// </summary>
        [DllImport(BindingLibraryName, CallingConvention = CallingConvention.Cdecl)]
        [return: MarshalAs(UnmanagedType.I1)]
        public static extern bool easyar_CameraDevice_setFlashTorchMode(nint This, [MarshalAs(UnmanagedType.I1)] bool on);
        /// <summary>
        /// Focus mode is an enum passed as its underlying integer.
        /// </summary>
        [DllImport(BindingLibraryName, CallingConvention = CallingConvention.Cdecl)]
        [return: MarshalAs(UnmanagedType.I1)]
        public static extern bool easyar_CameraDevice_setFocusMode(nint This, /* easyar_CameraDeviceFocusMode */ CameraDeviceFocusMode focusMode);
        /// <summary>
        /// Takes only the handle and reports through a one-byte bool.
        /// </summary>
        [DllImport(BindingLibraryName, CallingConvention = CallingConvention.Cdecl)]
        [return: MarshalAs(UnmanagedType.I1)]
        public static extern bool easyar_CameraDevice_autoFocus(nint This);
        /// <summary>
        /// The import name is setPresentProfile while the parameter type is
        /// CameraDevicePresetProfile; the enum goes as its underlying integer.
        /// </summary>
        [DllImport(BindingLibraryName, CallingConvention = CallingConvention.Cdecl)]
        [return: MarshalAs(UnmanagedType.I1)]
        public static extern bool easyar_CameraDevice_setPresentProfile(nint This, /* easyar_CameraDevicePresetProfile */ CameraDevicePresetProfile profile);
        [DllImport(BindingLibraryName, CallingConvention = CallingConvention.Cdecl)]
        public static extern void easyar_CameraDevice__dtor(nint This);
        [DllImport(BindingLibraryName, CallingConvention = CallingConvention.Cdecl)]
        public static extern void easyar_CameraDevice__retain(nint This, out nint Return);
        [DllImport(BindingLibraryName, CallingConvention = CallingConvention.Cdecl)]
        public static extern nint easyar_CameraDevice__typeName(nint This);
        #endregion

        #region CameraDeviceSelector
        /// <summary>
        /// The only import here taking a CameraDevicePreference; it writes the created handle into
        /// Return and has no bool result.
        /// </summary>
        [DllImport(BindingLibraryName, CallingConvention = CallingConvention.Cdecl)]
        public static extern void easyar_CameraDeviceSelector_createCameraDevice(/* easyar_CameraDevicePreference */ CameraDevicePreference preference, out nint Return);
        #endregion

        #region SignalSink
        /// <summary>
        /// A signal carries no data: the sink handle is the only argument.
        /// </summary>
        [DllImport(BindingLibraryName, CallingConvention = CallingConvention.Cdecl)]
        public static extern void easyar_SignalSink_handle(nint This);
        [DllImport(BindingLibraryName, CallingConvention = CallingConvention.Cdecl)]
        public static extern void easyar_SignalSink__dtor(nint This);
        [DllImport(BindingLibraryName, CallingConvention = CallingConvention.Cdecl)]
        public static extern void easyar_SignalSink__retain(nint This, out nint Return);
        [DllImport(BindingLibraryName, CallingConvention = CallingConvention.Cdecl)]
        public static extern nint easyar_SignalSink__typeName(nint This);
        #endregion

        #region SignalSource
        /// <summary>
        /// Every source region here, Signal, InputFrame, OutputFrame and FeedbackFrame, has the
        /// same setHandler, connect and disconnect triple; only the Optional handler type differs.
        /// </summary>
        [DllImport(BindingLibraryName, CallingConvention = CallingConvention.Cdecl)]
        public static extern void easyar_SignalSource_setHandler(nint This, /* easyar_OptionalOfFunctorOfVoid */ Detail.OptionalOfFunctorOfVoid handler);
        /// <summary>
        /// Connect takes the sink handle by value, while disconnect below names no sink and takes
        /// only the source handle.
        /// </summary>
        [DllImport(BindingLibraryName, CallingConvention = CallingConvention.Cdecl)]
        public static extern void easyar_SignalSource_connect(nint This, nint sink);
        [DllImport(BindingLibraryName, CallingConvention = CallingConvention.Cdecl)]
        public static extern void easyar_SignalSource_disconnect(nint This);
        [DllImport(BindingLibraryName, CallingConvention = CallingConvention.Cdecl)]
        public static extern void easyar_SignalSource__dtor(nint This);
        [DllImport(BindingLibraryName, CallingConvention = CallingConvention.Cdecl)]
        public static extern void easyar_SignalSource__retain(nint This, out nint Return);
        [DllImport(BindingLibraryName, CallingConvention = CallingConvention.Cdecl)]
        public static extern nint easyar_SignalSource__typeName(nint This);
        #endregion

        #region InputFrameSink
        /// <summary>
        /// The sink consumes one frame handle per call, passed by value with no result.
        /// </summary>
        [DllImport(BindingLibraryName, CallingConvention = CallingConvention.Cdecl)]
        public static extern void easyar_InputFrameSink_handle(nint This, nint inputData);
        [DllImport(BindingLibraryName, CallingConvention = CallingConvention.Cdecl)]
        public static extern void easyar_InputFrameSink__dtor(nint This);
        [DllImport(BindingLibraryName, CallingConvention = CallingConvention.Cdecl)]
        public static extern void easyar_InputFrameSink__retain(nint This, out nint Return);
        [DllImport(BindingLibraryName, CallingConvention = CallingConvention.Cdecl)]
        public static extern nint easyar_InputFrameSink__typeName(nint This);
        #endregion

        #region InputFrameSource
        /// <summary>
        /// The handler is passed as an Optional functor by value, so the managed layout of that
        /// Optional type must match what the native side reads.
        /// </summary>
        [DllImport(BindingLibraryName, CallingConvention = CallingConvention.Cdecl)]
        public static extern void easyar_InputFrameSource_setHandler(nint This, /* easyar_OptionalOfFunctorOfVoidFromInputFrame */ Detail.OptionalOfFunctorOfVoidFromInputFrame handler);
        /// <summary>
        /// Connects this source to a sink handle, such as the one from a tracker's or recognizer's
        /// inputFrameSink import.
        /// </summary>
        [DllImport(BindingLibraryName, CallingConvention = CallingConvention.Cdecl)]
        public static extern void easyar_InputFrameSource_connect(nint This, nint sink);
        [DllImport(BindingLibraryName, CallingConvention = CallingConvention.Cdecl)]
        public static extern void easyar_InputFrameSource_disconnect(nint This);
        [DllImport(BindingLibraryName, CallingConvention = CallingConvention.Cdecl)]
        public static extern void easyar_InputFrameSource__dtor(nint This);
        [DllImport(BindingLibraryName, CallingConvention = CallingConvention.Cdecl)]
        public static extern void easyar_InputFrameSource__retain(nint This, out nint Return);
        [DllImport(BindingLibraryName, CallingConvention = CallingConvention.Cdecl)]
        public static extern nint easyar_InputFrameSource__typeName(nint This);
        #endregion

        #region OutputFrameSink
        /// <summary>
        /// The frame parameter is called inputData even in the output-frame sink; only its position
        /// matters to the marshaller.
        /// </summary>
        [DllImport(BindingLibraryName, CallingConvention = CallingConvention.Cdecl)]
        public static extern void easyar_OutputFrameSink_handle(nint This, nint inputData);
        [DllImport(BindingLibraryName, CallingConvention = CallingConvention.Cdecl)]
        public static extern void easyar_OutputFrameSink__dtor(nint This);
        [DllImport(BindingLibraryName, CallingConvention = CallingConvention.Cdecl)]
        public static extern void easyar_OutputFrameSink__retain(nint This, out nint Return);
        [DllImport(BindingLibraryName, CallingConvention = CallingConvention.Cdecl)]
        public static extern nint easyar_OutputFrameSink__typeName(nint This);
        #endregion

        #region OutputFrameSource
        /// <summary>
        /// OutputFrameSource is in TypeNameToConstructor, so handles of this type obtained from the
        /// trackers can be wrapped by name.
        /// </summary>
        [DllImport(BindingLibraryName, CallingConvention = CallingConvention.Cdecl)]
        public static extern void easyar_OutputFrameSource_setHandler(nint This, /* easyar_OptionalOfFunctorOfVoidFromOutputFrame */ Detail.OptionalOfFunctorOfVoidFromOutputFrame handler);
        [DllImport(BindingLibraryName, CallingConvention = CallingConvention.Cdecl)]
        public static extern void easyar_OutputFrameSource_connect(nint This, nint sink);
        [DllImport(BindingLibraryName, CallingConvention = CallingConvention.Cdecl)]
        public static extern void easyar_OutputFrameSource_disconnect(nint This);
        [DllImport(BindingLibraryName, CallingConvention = CallingConvention.Cdecl)]
        public static extern void easyar_OutputFrameSource__dtor(nint This);
        [DllImport(BindingLibraryName, CallingConvention = CallingConvention.Cdecl)]
        public static extern void easyar_OutputFrameSource__retain(nint This, out nint Return);
        [DllImport(BindingLibraryName, CallingConvention = CallingConvention.Cdecl)]
        public static extern nint easyar_OutputFrameSource__typeName(nint This);
        #endregion

        #region FeedbackFrameSink
        /// <summary>
        /// Same one-frame handle signature as the other sinks; FeedbackFrameSink is listed in the
        /// factory table.
        /// </summary>
        [DllImport(BindingLibraryName, CallingConvention = CallingConvention.Cdecl)]
        public static extern void easyar_FeedbackFrameSink_handle(nint This, nint inputData);
        [DllImport(BindingLibraryName, CallingConvention = CallingConvention.Cdecl)]
        public static extern void easyar_FeedbackFrameSink__dtor(nint This);
        [DllImport(BindingLibraryName, CallingConvention = CallingConvention.Cdecl)]
        public static extern void easyar_FeedbackFrameSink__retain(nint This, out nint Return);
        [DllImport(BindingLibraryName, CallingConvention = CallingConvention.Cdecl)]
        public static extern nint easyar_FeedbackFrameSink__typeName(nint This);
        #endregion

        #region FeedbackFrameSource
        /// <summary>
        /// Handler type is Detail.OptionalOfFunctorOfVoidFromFeedbackFrame, otherwise the same
        /// setHandler shape as the other sources.
        /// </summary>
        [DllImport(BindingLibraryName, CallingConvention = CallingConvention.Cdecl)]
        public static extern void easyar_FeedbackFrameSource_setHandler(nint This, /* easyar_OptionalOfFunctorOfVoidFromFeedbackFrame */ Detail.OptionalOfFunctorOfVoidFromFeedbackFrame handler);
        [DllImport(BindingLibraryName, CallingConvention = CallingConvention.Cdecl)]
        public static extern void easyar_FeedbackFrameSource_connect(nint This, nint sink);
        [DllImport(BindingLibraryName, CallingConvention = CallingConvention.Cdecl)]
        public static extern void easyar_FeedbackFrameSource_disconnect(nint This);
        [DllImport(BindingLibraryName, CallingConvention = CallingConvention.Cdecl)]
        public static extern void easyar_FeedbackFrameSource__dtor(nint This);
        [DllImport(BindingLibraryName, CallingConvention = CallingConvention.Cdecl)]
        public static extern void easyar_FeedbackFrameSource__retain(nint This, out nint Return);
        [DllImport(BindingLibraryName, CallingConvention = CallingConvention.Cdecl)]
        public static extern nint easyar_FeedbackFrameSource__typeName(nint This);
        #endregion

        #region InputFrameFork
        /// <summary>
        /// A fork exposes one input handle and indexed output handles.
        /// </summary>
        [DllImport(BindingLibraryName, CallingConvention = CallingConvention.Cdecl)]
        public static extern void easyar_InputFrameFork_input(nint This, out nint Return);
        /// <summary>
        /// The int index is forwarded unchecked. Iterating for (int i = 0; i &lt; outputCount; i++)
        /// after create(2) calls output with 0 and then 1, a handle written to Return each time.
        /// </summary>
        [DllImport(BindingLibraryName, CallingConvention = CallingConvention.Cdecl)]
        public static extern void easyar_InputFrameFork_output(nint This, int index, out nint Return);
        /// <summary>
        /// Read-back of the count chosen at create, as a plain int.
        /// </summary>
        [DllImport(BindingLibraryName, CallingConvention = CallingConvention.Cdecl)]
        public static extern int easyar_InputFrameFork_outputCount(nint This);
        /// <summary>
        /// The count is the only construction argument; zero or a negative value is forwarded
        /// unchanged.
        /// </summary>
        [DllImport(BindingLibraryName, CallingConvention = CallingConvention.Cdecl)]
        public static extern void easyar_InputFrameFork_create(int outputCount, out nint Return);
        [DllImport(BindingLibraryName, CallingConvention = CallingConvention.Cdecl)]
        public static extern void easyar_InputFrameFork__dtor(nint This);
        [DllImport(BindingLibraryName, CallingConvention = CallingConvention.Cdecl)]
        public static extern void easyar_InputFrameFork__retain(nint This, out nint Return);
        [DllImport(BindingLibraryName, CallingConvention = CallingConvention.Cdecl)]
        public static extern nint easyar_InputFrameFork__typeName(nint This);
        #endregion

        #region OutputFrameFork
        /// <summary>
        /// Same input, indexed output, count and create shape as InputFrameFork, for output frames.
        /// </summary>
        [DllImport(BindingLibraryName, CallingConvention = CallingConvention.Cdecl)]
        public static extern void easyar_OutputFrameFork_input(nint This, out nint Return);
        [DllImport(BindingLibraryName, CallingConvention = CallingConvention.Cdecl)]
        public static extern void easyar_OutputFrameFork_output(nint This, int index, out nint Return);
        [DllImport(BindingLibraryName, CallingConvention = CallingConvention.Cdecl)]
        public static extern int easyar_OutputFrameFork_outputCount(nint This);
        [DllImport(BindingLibraryName, CallingConvention = CallingConvention.Cdecl)]
        public static extern void easyar_OutputFrameFork_create(int outputCount, out nint Return);
        [DllImport(BindingLibraryName, CallingConvention = CallingConvention.Cdecl)]
        public static extern void easyar_OutputFrameFork__dtor(nint This);
        [DllImport(BindingLibraryName, CallingConvention = CallingConvention.Cdecl)]
        public static extern void easyar_OutputFrameFork__retain(nint This, out nint Return);
        [DllImport(BindingLibraryName, CallingConvention = CallingConvention.Cdecl)]
        public static extern nint easyar_OutputFrameFork__typeName(nint This);
        #endregion

        #region OutputFrameJoin
        /// <summary>
        /// The join reverses the fork layout: inputs are indexed and there is a single output.
        /// </summary>
        [DllImport(BindingLibraryName, CallingConvention = CallingConvention.Cdecl)]
        public static extern void easyar_OutputFrameJoin_input(nint This, int index, out nint Return);
        [DllImport(BindingLibraryName, CallingConvention = CallingConvention.Cdecl)]
        public static extern void easyar_OutputFrameJoin_output(nint This, out nint Return);
        /// <summary>
        /// Count of join inputs, matching the inputCount passed at creation.
        /// </summary>
        [DllImport(BindingLibraryName, CallingConvention = CallingConvention.Cdecl)]
        public static extern int easyar_OutputFrameJoin_inputCount(nint This);
        /// <summary>
        /// create takes only the input count; createWithJoiner below adds a joiner functor to the
        /// same count.
        /// </summary>
        [DllImport(BindingLibraryName, CallingConvention = CallingConvention.Cdecl)]
        public static extern void easyar_OutputFrameJoin_create(int inputCount, out nint Return);
        /// <summary>
        /// The joiner is passed by value as its functor type; if it carries a managed delegate,
        /// that delegate has to stay reachable for as long as the join may call it.
        /// </summary>
        [DllImport(BindingLibraryName, CallingConvention = CallingConvention.Cdecl)]
        public static extern void easyar_OutputFrameJoin_createWithJoiner(int inputCount, Detail.FunctorOfOutputFrameFromListOfOutputFrame joiner, out nint Return);
        [DllImport(BindingLibraryName, CallingConvention = CallingConvention.Cdecl)]
        public static extern void easyar_OutputFrameJoin__dtor(nint This);
        [DllImport(BindingLibraryName, CallingConvention = CallingConvention.Cdecl)]
        public static extern void easyar_OutputFrameJoin__retain(nint This, out nint Return);
        [DllImport(BindingLibraryName, CallingConvention = CallingConvention.Cdecl)]
        public static extern nint easyar_OutputFrameJoin__typeName(nint This);
        #endregion

        #region FeedbackFrameFork
        /// <summary>
        /// Same fork layout again, here for feedback frames.
        /// </summary>
        [DllImport(BindingLibraryName, CallingConvention = CallingConvention.Cdecl)]
        public static extern void easyar_FeedbackFrameFork_input(nint This, out nint Return);
        [DllImport(BindingLibraryName, CallingConvention = CallingConvention.Cdecl)]
        public static extern void easyar_FeedbackFrameFork_output(nint This, int index, out nint Return);
        [DllImport(BindingLibraryName, CallingConvention = CallingConvention.Cdecl)]
        public static extern int easyar_FeedbackFrameFork_outputCount(nint This);
        [DllImport(BindingLibraryName, CallingConvention = CallingConvention.Cdecl)]
        public static extern void easyar_FeedbackFrameFork_create(int outputCount, out nint Return);
        [DllImport(BindingLibraryName, CallingConvention = CallingConvention.Cdecl)]
        public static extern void easyar_FeedbackFrameFork__dtor(nint This);
        [DllImport(BindingLibraryName, CallingConvention = CallingConvention.Cdecl)]
        public static extern void easyar_FeedbackFrameFork__retain(nint This, out nint Return);
        [DllImport(BindingLibraryName, CallingConvention = CallingConvention.Cdecl)]
        public static extern nint easyar_FeedbackFrameFork__typeName(nint This);
        #endregion

        #region InputFrameThrottler
        /// <summary>
        /// The throttler exposes three handles: the frame input, the frame output and a separate
        /// signalInput.
        /// </summary>
        [DllImport(BindingLibraryName, CallingConvention = CallingConvention.Cdecl)]
        public static extern void easyar_InputFrameThrottler_input(nint This, out nint Return);
        [DllImport(BindingLibraryName, CallingConvention = CallingConvention.Cdecl)]
        public static extern void easyar_InputFrameThrottler_output(nint This, out nint Return);
        /// <summary>
        /// signalInput is distinct from the frame ports and is written into Return like them.
        /// </summary>
        [DllImport(BindingLibraryName, CallingConvention = CallingConvention.Cdecl)]
        public static extern void easyar_InputFrameThrottler_signalInput(nint This, out nint Return);
        [DllImport(BindingLibraryName, CallingConvention = CallingConvention.Cdecl)]
        public static extern void easyar_InputFrameThrottler_create(out nint Return);
        [DllImport(BindingLibraryName, CallingConvention = CallingConvention.Cdecl)]
        public static extern void easyar_InputFrameThrottler__dtor(nint This);
        [DllImport(BindingLibraryName, CallingConvention = CallingConvention.Cdecl)]
        public static extern void easyar_InputFrameThrottler__retain(nint This, out nint Return);
        [DllImport(BindingLibraryName, CallingConvention = CallingConvention.Cdecl)]
        public static extern nint easyar_InputFrameThrottler__typeName(nint This);
        #endregion

        #region OutputFrameBuffer
        /// <summary>
        /// The buffer exposes an input port and a signal output, but no frame output port; frames
        /// are read back through peek.
        /// </summary>
        [DllImport(BindingLibraryName, CallingConvention = CallingConvention.Cdecl)]
        public static extern void easyar_OutputFrameBuffer_input(nint This, out nint Return);
        [DllImport(BindingLibraryName, CallingConvention = CallingConvention.Cdecl)]
        public static extern void easyar_OutputFrameBuffer_signalOutput(nint This, out nint Return);
        /// <summary>
        /// Peek writes a Detail.OptionalOfOutputFrame, the same type that FeedbackFrame__ctor
        /// accepts as its previous frame.
        /// </summary>
        [DllImport(BindingLibraryName, CallingConvention = CallingConvention.Cdecl)]
        public static extern void easyar_OutputFrameBuffer_peek(nint This, out /* easyar_OptionalOfOutputFrame */ Detail.OptionalOfOutputFrame Return);
        [DllImport(BindingLibraryName, CallingConvention = CallingConvention.Cdecl)]
        public static extern void easyar_OutputFrameBuffer_create(out nint Return);
        [DllImport(BindingLibraryName, CallingConvention = CallingConvention.Cdecl)]
        public static extern void easyar_OutputFrameBuffer__dtor(nint This);
        [DllImport(BindingLibraryName, CallingConvention = CallingConvention.Cdecl)]
        public static extern void easyar_OutputFrameBuffer__retain(nint This, out nint Return);
        [DllImport(BindingLibraryName, CallingConvention = CallingConvention.Cdecl)]
        public static extern nint easyar_OutputFrameBuffer__typeName(nint This);
        #endregion

        #region InputFrameToOutputFrameAdapter
        /// <summary>
        /// Simple adapter with one input and one output handle, each written to Return.
        /// </summary>
        [DllImport(BindingLibraryName, CallingConvention = CallingConvention.Cdecl)]
        public static extern void easyar_InputFrameToOutputFrameAdapter_input(nint This, out nint Return);
        [DllImport(BindingLibraryName, CallingConvention = CallingConvention.Cdecl)]
        public static extern void easyar_InputFrameToOutputFrameAdapter_output(nint This, out nint Return);
        [DllImport(BindingLibraryName, CallingConvention = CallingConvention.Cdecl)]
        public static extern void easyar_InputFrameToOutputFrameAdapter_create(out nint Return);
        [DllImport(BindingLibraryName, CallingConvention = CallingConvention.Cdecl)]
        public static extern void easyar_InputFrameToOutputFrameAdapter__dtor(nint This);
        [DllImport(BindingLibraryName, CallingConvention = CallingConvention.Cdecl)]
        public static extern void easyar_InputFrameToOutputFrameAdapter__retain(nint This, out nint Return);
        [DllImport(BindingLibraryName, CallingConvention = CallingConvention.Cdecl)]
        public static extern nint easyar_InputFrameToOutputFrameAdapter__typeName(nint This);
        #endregion

        #region InputFrameToFeedbackFrameAdapter
        /// <summary>
        /// Besides input and output, this adapter has a sideInput port, written to Return like the
        /// others.
        /// </summary>
        [DllImport(BindingLibraryName, CallingConvention = CallingConvention.Cdecl)]
        public static extern void easyar_InputFrameToFeedbackFrameAdapter_input(nint This, out nint Return);
        [DllImport(BindingLibraryName, CallingConvention = CallingConvention.Cdecl)]
        public static extern void easyar_InputFrameToFeedbackFrameAdapter_sideInput(nint This, out nint Return);
        [DllImport(BindingLibraryName, CallingConvention = CallingConvention.Cdecl)]
        public static extern void easyar_InputFrameToFeedbackFrameAdapter_output(nint This, out nint Return);
        [DllImport(BindingLibraryName, CallingConvention = CallingConvention.Cdecl)]
        public static extern void easyar_InputFrameToFeedbackFrameAdapter_create(out nint Return);
        [DllImport(BindingLibraryName, CallingConvention = CallingConvention.Cdecl)]
        public static extern void easyar_InputFrameToFeedbackFrameAdapter__dtor(nint This);
        [DllImport(BindingLibraryName, CallingConvention = CallingConvention.Cdecl)]
        public static extern void easyar_InputFrameToFeedbackFrameAdapter__retain(nint This, out nint Return);
        [DllImport(BindingLibraryName, CallingConvention = CallingConvention.Cdecl)]
        public static extern nint easyar_InputFrameToFeedbackFrameAdapter__typeName(nint This);
        #endregion

        #region Engine
        /// <summary>
        /// Takes no arguments and returns an int; the import attaches no meaning to the number.
        /// </summary>
        [DllImport(BindingLibraryName, CallingConvention = CallingConvention.Cdecl)]
        public static extern int easyar_Engine_schemaHash();
        /// <summary>
        /// The key is a handle, not a managed string, and the result is a one-byte bool.
        /// </summary>
        [DllImport(BindingLibraryName, CallingConvention = CallingConvention.Cdecl)]
        [return: MarshalAs(UnmanagedType.I1)]
        public static extern bool easyar_Engine_initialize(nint key);
        /// <summary>
        /// Static and argument-free, like onResume below; neither has a result.
        /// </summary>
        [DllImport(BindingLibraryName, CallingConvention = CallingConvention.Cdecl)]
        public static extern void easyar_Engine_onPause();
        [DllImport(BindingLibraryName, CallingConvention = CallingConvention.Cdecl)]
        public static extern void easyar_Engine_onResume();
        /// <summary>
        /// These three static getters write a handle into Return; no string marshalling is declared
        /// on any of them.
        /// </summary>
        [DllImport(BindingLibraryName, CallingConvention = CallingConvention.Cdecl)]
        public static extern void easyar_Engine_errorMessage(out nint Return);
        [DllImport(BindingLibraryName, CallingConvention = CallingConvention.Cdecl)]
        public static extern void easyar_Engine_versionString(out nint Return);
        [DllImport(BindingLibraryName, CallingConvention = CallingConvention.Cdecl)]
        public static extern void easyar_Engine_name(out nint Return);
        #endregion

        #region InputFrame
        /// <summary>
        /// The frame index comes back as a plain int.
        /// </summary>
        [DllImport(BindingLibraryName, CallingConvention = CallingConvention.Cdecl)]
        public static extern int easyar_InputFrame_index(nint This);
        [DllImport(BindingLibraryName, CallingConvention = CallingConvention.Cdecl)]
        public static extern void easyar_InputFrame_image(nint This, out nint Return);
        /// <summary>
        /// The presence check and the getter below are separate native calls with nothing on the
        /// managed side linking them.
        /// </summary>
        [DllImport(BindingLibraryName, CallingConvention = CallingConvention.Cdecl)]
        [return: MarshalAs(UnmanagedType.I1)]
        public static extern bool easyar_InputFrame_hasCameraParameters(nint This);
        [DllImport(BindingLibraryName, CallingConvention = CallingConvention.Cdecl)]
        public static extern void easyar_InputFrame_cameraParameters(nint This, out nint Return);
        /// <summary>
        /// Pairs with the timestamp getter, which returns a double directly.
        /// </summary>
        [DllImport(BindingLibraryName, CallingConvention = CallingConvention.Cdecl)]
        [return: MarshalAs(UnmanagedType.I1)]
        public static extern bool easyar_InputFrame_hasTemporalInformation(nint This);
        [DllImport(BindingLibraryName, CallingConvention = CallingConvention.Cdecl)]
        public static extern double easyar_InputFrame_timestamp(nint This);
        /// <summary>
        /// Spatial presence check paired with cameraTransform and trackingStatus, each read by its
        /// own call.
        /// </summary>
        [DllImport(BindingLibraryName, CallingConvention = CallingConvention.Cdecl)]
        [return: MarshalAs(UnmanagedType.I1)]
        public static extern bool easyar_InputFrame_hasSpatialInformation(nint This);
        [DllImport(BindingLibraryName, CallingConvention = CallingConvention.Cdecl)]
        public static extern /* easyar_Matrix44F */ Matrix44F easyar_InputFrame_cameraTransform(nint This);
        [DllImport(BindingLibraryName, CallingConvention = CallingConvention.Cdecl)]
        public static extern /* easyar_InputFrameTrackingStatus */ InputFrameTrackingStatus easyar_InputFrame_trackingStatus(nint This);
        /// <summary>
        /// The fullest constructor takes all five parts; the three shorter ones drop, in turn, the
        /// transform and status, then the timestamp, then the camera parameters.
        /// </summary>
        [DllImport(BindingLibraryName, CallingConvention = CallingConvention.Cdecl)]
        public static extern void easyar_InputFrame_create(nint image, nint cameraParameters, double timestamp, /* easyar_Matrix44F */ Matrix44F cameraTransform, /* easyar_InputFrameTrackingStatus */ InputFrameTrackingStatus trackingStatus, out nint Return);
        /// <summary>
        /// Image, camera parameters and timestamp only, with no transform or tracking status.
        /// </summary>
        [DllImport(BindingLibraryName, CallingConvention = CallingConvention.Cdecl)]
        public static extern void easyar_InputFrame_createWithImageAndCameraParametersAndTemporal(nint image, nint cameraParameters, double timestamp, out nint Return);
        [DllImport(BindingLibraryName, CallingConvention = CallingConvention.Cdecl)]
        public static extern void easyar_InputFrame_createWithImageAndCameraParameters(nint image, nint cameraParameters, out nint Return);
        /// <summary>
        /// The smallest constructor: only the image handle.
        /// </summary>
        [DllImport(BindingLibraryName, CallingConvention = CallingConvention.Cdecl)]
        public static extern void easyar_InputFrame_createWithImage(nint image, out nint Return);
        [DllImport(BindingLibraryName, CallingConvention = CallingConvention.Cdecl)]
        public static extern void easyar_InputFrame__dtor(nint This);
        [DllImport(BindingLibraryName, CallingConvention = CallingConvention.Cdecl)]
        public static extern void easyar_InputFrame__retain(nint This, out nint Return);
        [DllImport(BindingLibraryName, CallingConvention = CallingConvention.Cdecl)]
        public static extern nint easyar_InputFrame__typeName(nint This);
        #endregion

        #region FrameFilterResult
        /// <summary>
        /// Only the lifetime trio exists here; result handles of this base type come from the cast
        /// imports of the concrete result regions.
        /// </summary>
        [DllImport(BindingLibraryName, CallingConvention = CallingConvention.Cdecl)]
        public static extern void easyar_FrameFilterResult__dtor(nint This);
        [DllImport(BindingLibraryName, CallingConvention = CallingConvention.Cdecl)]
        public static extern void easyar_FrameFilterResult__retain(nint This, out nint Return);
        [DllImport(BindingLibraryName, CallingConvention = CallingConvention.Cdecl)]
        public static extern nint easyar_FrameFilterResult__typeName(nint This);
        #endregion

        #region OutputFrame
        /// <summary>
        /// This __ctor takes two handles, an input frame and results, before writing the new handle
        /// into Return.
        /// </summary>
        [DllImport(BindingLibraryName, CallingConvention = CallingConvention.Cdecl)]
        public static extern void easyar_OutputFrame__ctor(nint inputFrame, nint results, out nint Return);
        [DllImport(BindingLibraryName, CallingConvention = CallingConvention.Cdecl)]
        public static extern int easyar_OutputFrame_index(nint This);
        [DllImport(BindingLibraryName, CallingConvention = CallingConvention.Cdecl)]
        public static extern void easyar_OutputFrame_inputFrame(nint This, out nint Return);
        /// <summary>
        /// The results come back as one handle; ListOfOptionalOfFrameFilterResult supplies size and
        /// at for a list of that kind.
        /// </summary>
        [DllImport(BindingLibraryName, CallingConvention = CallingConvention.Cdecl)]
        public static extern void easyar_OutputFrame_results(nint This, out nint Return);
        [DllImport(BindingLibraryName, CallingConvention = CallingConvention.Cdecl)]
        public static extern void easyar_OutputFrame__dtor(nint This);
        [DllImport(BindingLibraryName, CallingConvention = CallingConvention.Cdecl)]
        public static extern void easyar_OutputFrame__retain(nint This, out nint Return);
        [DllImport(BindingLibraryName, CallingConvention = CallingConvention.Cdecl)]
        public static extern nint easyar_OutputFrame__typeName(nint This);
        #endregion

        #region FeedbackFrame
        /// <summary>
        /// The previous frame is an Optional input parameter of the same type that
        /// easyar_OutputFrameBuffer_peek writes out, so a value from peek can be passed straight
        /// in.
        /// </summary>
        [DllImport(BindingLibraryName, CallingConvention = CallingConvention.Cdecl)]
        public static extern void easyar_FeedbackFrame__ctor(nint inputFrame, /* easyar_OptionalOfOutputFrame */ Detail.OptionalOfOutputFrame previousOutputFrame, out nint Return);
        [DllImport(BindingLibraryName, CallingConvention = CallingConvention.Cdecl)]
        public static extern void easyar_FeedbackFrame_inputFrame(nint This, out nint Return);
        /// <summary>
        /// Reads the previous frame back into the same Optional type the constructor took.
        /// </summary>
        [DllImport(BindingLibraryName, CallingConvention = CallingConvention.Cdecl)]
        public static extern void easyar_FeedbackFrame_previousOutputFrame(nint This, out /* easyar_OptionalOfOutputFrame */ Detail.OptionalOfOutputFrame Return);
        [DllImport(BindingLibraryName, CallingConvention = CallingConvention.Cdecl)]
        public static extern void easyar_FeedbackFrame__dtor(nint This);
        [DllImport(BindingLibraryName, CallingConvention = CallingConvention.Cdecl)]
        public static extern void easyar_FeedbackFrame__retain(nint This, out nint Return);
        [DllImport(BindingLibraryName, CallingConvention = CallingConvention.Cdecl)]
        public static extern nint easyar_FeedbackFrame__typeName(nint This);
        #endregion

        #region Target
        /// <summary>
        /// ObjectTarget, CADTarget and ImageTarget each repeat these accessors under their own
        /// names, so a derived handle offers the same operations without first casting to Target.
        /// </summary>
        [DllImport(BindingLibraryName, CallingConvention = CallingConvention.Cdecl)]
        public static extern int easyar_Target_runtimeID(nint This);
        [DllImport(BindingLibraryName, CallingConvention = CallingConvention.Cdecl)]
        public static extern void easyar_Target_uid(nint This, out nint Return);
        [DllImport(BindingLibraryName, CallingConvention = CallingConvention.Cdecl)]
        public static extern void easyar_Target_name(nint This, out nint Return);
        [DllImport(BindingLibraryName, CallingConvention = CallingConvention.Cdecl)]
        public static extern void easyar_Target_setName(nint This, nint name);
        [DllImport(BindingLibraryName, CallingConvention = CallingConvention.Cdecl)]
        public static extern void easyar_Target_meta(nint This, out nint Return);
        /// <summary>
        /// The meta value is passed as a handle named data, as in the derived target setters.
        /// </summary>
        [DllImport(BindingLibraryName, CallingConvention = CallingConvention.Cdecl)]
        public static extern void easyar_Target_setMeta(nint This, nint data);
        [DllImport(BindingLibraryName, CallingConvention = CallingConvention.Cdecl)]
        public static extern void easyar_Target__dtor(nint This);
        [DllImport(BindingLibraryName, CallingConvention = CallingConvention.Cdecl)]
        public static extern void easyar_Target__retain(nint This, out nint Return);
        [DllImport(BindingLibraryName, CallingConvention = CallingConvention.Cdecl)]
        public static extern nint easyar_Target__typeName(nint This);
        #endregion

        #region TargetInstance
        /// <summary>
        /// Parameterless construction of an instance handle.
        /// </summary>
        [DllImport(BindingLibraryName, CallingConvention = CallingConvention.Cdecl)]
        public static extern void easyar_TargetInstance__ctor(out nint Return);
        /// <summary>
        /// Status enum returned directly as its underlying integer.
        /// </summary>
        [DllImport(BindingLibraryName, CallingConvention = CallingConvention.Cdecl)]
        public static extern /* easyar_TargetStatus */ TargetStatus easyar_TargetInstance_status(nint This);
        /// <summary>
        /// The target is written into a Detail.OptionalOfTarget, so an instance can report its
        /// target through the Optional rather than a bare handle.
        /// </summary>
        [DllImport(BindingLibraryName, CallingConvention = CallingConvention.Cdecl)]
        public static extern void easyar_TargetInstance_target(nint This, out /* easyar_OptionalOfTarget */ Detail.OptionalOfTarget Return);
        /// <summary>
        /// Pose returned as a by-value Matrix44F, the same struct the tracker results use.
        /// </summary>
        [DllImport(BindingLibraryName, CallingConvention = CallingConvention.Cdecl)]
        public static extern /* easyar_Matrix44F */ Matrix44F easyar_TargetInstance_pose(nint This);
        [DllImport(BindingLibraryName, CallingConvention = CallingConvention.Cdecl)]
        public static extern void easyar_TargetInstance__dtor(nint This);
        [DllImport(BindingLibraryName, CallingConvention = CallingConvention.Cdecl)]
        public static extern void easyar_TargetInstance__retain(nint This, out nint Return);
        [DllImport(BindingLibraryName, CallingConvention = CallingConvention.Cdecl)]
        public static extern nint easyar_TargetInstance__typeName(nint This);
        #endregion

        #region TargetTrackerResult
        /// <summary>
        /// Base view shared by the object, CAD and image tracker results, with the same instances
        /// getter and setter.
        /// </summary>
        [DllImport(BindingLibraryName, CallingConvention = CallingConvention.Cdecl)]
        public static extern void easyar_TargetTrackerResult_targetInstances(nint This, out nint Return);
        [DllImport(BindingLibraryName, CallingConvention = CallingConvention.Cdecl)]
        public static extern void easyar_TargetTrackerResult_setTargetInstances(nint This, nint instances);
        [DllImport(BindingLibraryName, CallingConvention = CallingConvention.Cdecl)]
        public static extern void easyar_TargetTrackerResult__dtor(nint This);
        [DllImport(BindingLibraryName, CallingConvention = CallingConvention.Cdecl)]
        public static extern void easyar_TargetTrackerResult__retain(nint This, out nint Return);
        [DllImport(BindingLibraryName, CallingConvention = CallingConvention.Cdecl)]
        public static extern nint easyar_TargetTrackerResult__typeName(nint This);
        /// <summary>
        /// Casts between this view and FrameFilterResult; the concrete results cast to both.
        /// </summary>
        [DllImport(BindingLibraryName, CallingConvention = CallingConvention.Cdecl)]
        public static extern void easyar_castTargetTrackerResultToFrameFilterResult(nint This, out nint Return);
        [DllImport(BindingLibraryName, CallingConvention = CallingConvention.Cdecl)]
        public static extern void easyar_tryCastFrameFilterResultToTargetTrackerResult(nint This, out nint Return);
        #endregion

        #region TextureId
        /// <summary>
        /// Two forms of one id: an int and a pointer-sized nint. nint is 8 bytes in a 64-bit
        /// process and 4 in a 32-bit one, while int is always 4, so the two forms have the same
        /// width only in a 32-bit process.
        /// </summary>
        [DllImport(BindingLibraryName, CallingConvention = CallingConvention.Cdecl)]
        public static extern int easyar_TextureId_getInt(nint This);
        [DllImport(BindingLibraryName, CallingConvention = CallingConvention.Cdecl)]
        public static extern nint easyar_TextureId_getPointer(nint This);
        /// <summary>
        /// The from-functions create a handle from either form, written into Return.
        /// </summary>
        [DllImport(BindingLibraryName, CallingConvention = CallingConvention.Cdecl)]
        public static extern void easyar_TextureId_fromInt(int value, out nint Return);
        [DllImport(BindingLibraryName, CallingConvention = CallingConvention.Cdecl)]
        public static extern void easyar_TextureId_fromPointer(nint ptr, out nint Return);
        [DllImport(BindingLibraryName, CallingConvention = CallingConvention.Cdecl)]
        public static extern void easyar_TextureId__dtor(nint This);
        [DllImport(BindingLibraryName, CallingConvention = CallingConvention.Cdecl)]
        public static extern void easyar_TextureId__retain(nint This, out nint Return);
        [DllImport(BindingLibraryName, CallingConvention = CallingConvention.Cdecl)]
        public static extern nint easyar_TextureId__typeName(nint This);
        #endregion

        #region VideoPlayer
        /// <summary>
        /// Parameterless construction; type and render texture are set by the two calls below.
        /// </summary>
        [DllImport(BindingLibraryName, CallingConvention = CallingConvention.Cdecl)]
        public static extern void easyar_VideoPlayer__ctor(out nint Return);
        [DllImport(BindingLibraryName, CallingConvention = CallingConvention.Cdecl)]
        public static extern void easyar_VideoPlayer_setVideoType(nint This, /* easyar_VideoType */ VideoType videoType);
        /// <summary>
        /// The texture is a raw nint forwarded unchanged.
        /// </summary>
        [DllImport(BindingLibraryName, CallingConvention = CallingConvention.Cdecl)]
        public static extern void easyar_VideoPlayer_setRenderTexture(nint This, nint texture);
        /// <summary>
        /// Open returns void, so its outcome arrives only through the optional callback on the
        /// given scheduler.
        /// </summary>
        [DllImport(BindingLibraryName, CallingConvention = CallingConvention.Cdecl)]
        public static extern void easyar_VideoPlayer_open(nint This, nint path, /* easyar_StorageType */ StorageType storageType, nint callbackScheduler, Detail.OptionalOfFunctorOfVoidFromVideoStatus callback);
        [DllImport(BindingLibraryName, CallingConvention = CallingConvention.Cdecl)]
        public static extern void easyar_VideoPlayer_close(nint This);
        /// <summary>
        /// Play reports a one-byte bool, while stop and pause return nothing.
        /// </summary>
        [DllImport(BindingLibraryName, CallingConvention = CallingConvention.Cdecl)]
        [return: MarshalAs(UnmanagedType.I1)]
        public static extern bool easyar_VideoPlayer_play(nint This);
        [DllImport(BindingLibraryName, CallingConvention = CallingConvention.Cdecl)]
        public static extern void easyar_VideoPlayer_stop(nint This);
        [DllImport(BindingLibraryName, CallingConvention = CallingConvention.Cdecl)]
        public static extern void easyar_VideoPlayer_pause(nint This);
        /// <summary>
        /// Availability of the render texture is a separate one-byte bool query.
        /// </summary>
        [DllImport(BindingLibraryName, CallingConvention = CallingConvention.Cdecl)]
        [return: MarshalAs(UnmanagedType.I1)]
        public static extern bool easyar_VideoPlayer_isRenderTextureAvailable(nint This);
        [DllImport(BindingLibraryName, CallingConvention = CallingConvention.Cdecl)]
        public static extern void easyar_VideoPlayer_updateFrame(nint This);
        /// <summary>
        /// Duration, current position and the seek argument are all int, so a value read from
        /// currentPosition can be handed back to seek without conversion.
        /// </summary>
        [DllImport(BindingLibraryName, CallingConvention = CallingConvention.Cdecl)]
        public static extern int easyar_VideoPlayer_duration(nint This);
        [DllImport(BindingLibraryName, CallingConvention = CallingConvention.Cdecl)]
        public static extern int easyar_VideoPlayer_currentPosition(nint This);
        [DllImport(BindingLibraryName, CallingConvention = CallingConvention.Cdecl)]
        [return: MarshalAs(UnmanagedType.I1)]
        public static extern bool easyar_VideoPlayer_seek(nint This, int position);
        /// <summary>
        /// Size comes back by value as Vec2I.
        /// </summary>
        [DllImport(BindingLibraryName, CallingConvention = CallingConvention.Cdecl)]
        public static extern /* easyar_Vec2I */ Vec2I easyar_VideoPlayer_size(nint This);
        [DllImport(BindingLibraryName, CallingConvention = CallingConvention.Cdecl)]
        public static extern float easyar_VideoPlayer_volume(nint This);
        /// <summary>
        /// Volume is read as a float and set with a one-byte bool result.
        /// </summary>
        [DllImport(BindingLibraryName, CallingConvention = CallingConvention.Cdecl)]
        [return: MarshalAs(UnmanagedType.I1)]
        public static extern bool easyar_VideoPlayer_setVolume(nint This, float volume);
        [DllImport(BindingLibraryName, CallingConvention = CallingConvention.Cdecl)]
        public static extern void easyar_VideoPlayer__dtor(nint This);
        [DllImport(BindingLibraryName, CallingConvention = CallingConvention.Cdecl)]
        public static extern void easyar_VideoPlayer__retain(nint This, out nint Return);
        [DllImport(BindingLibraryName, CallingConvention = CallingConvention.Cdecl)]
        public static extern nint easyar_VideoPlayer__typeName(nint This);
        #endregion

        #region Buffer
        /// <summary>
        /// Wraps caller memory described by ptr and size, handing the deleter to native code along
        /// with it. If ptr points into a managed array, a fixed block pins it only until the block
        /// ends, so memory that native code may read later needs a pinned GCHandle or unmanaged
        /// memory instead.
        /// </summary>
        [DllImport(BindingLibraryName, CallingConvention = CallingConvention.Cdecl)]
        public static extern void easyar_Buffer_wrap(nint ptr, int size, /* easyar_FunctorOfVoid */ Detail.FunctorOfVoid deleter, out nint Return);
        /// <summary>
        /// Allocation takes only an int size; zero or negative values are forwarded unchanged.
        /// </summary>
        [DllImport(BindingLibraryName, CallingConvention = CallingConvention.Cdecl)]
        public static extern void easyar_Buffer_create(int size, out nint Return);
        /// <summary>
        /// Returns the data address directly; reading it from managed code takes Marshal.Copy or
        /// unsafe code, with easyar_Buffer_size as the matching size query.
        /// </summary>
        [DllImport(BindingLibraryName, CallingConvention = CallingConvention.Cdecl)]
        public static extern nint easyar_Buffer_data(nint This);
        [DllImport(BindingLibraryName, CallingConvention = CallingConvention.Cdecl)]
        public static extern int easyar_Buffer_size(nint This);
        /// <summary>
        /// Static and void: it takes two raw addresses and an int length, with no buffer handles
        /// and no success result, so bounds are entirely the caller's responsibility.
        /// </summary>
        [DllImport(BindingLibraryName, CallingConvention = CallingConvention.Cdecl)]
        public static extern void easyar_Buffer_memoryCopy(nint src, nint dest, int length);
        /// <summary>
        /// Five arguments in the order This, src, srcIndex, index, length, with a one-byte bool
        /// result.
        /// </summary>
        [DllImport(BindingLibraryName, CallingConvention = CallingConvention.Cdecl)]
        [return: MarshalAs(UnmanagedType.I1)]
        public static extern bool easyar_Buffer_tryCopyFrom(nint This, nint src, int srcIndex, int index, int length);
        /// <summary>
        /// The order differs from tryCopyFrom: This's own index comes second, before dest and
        /// destIndex, so the two calls cannot share an argument list unchanged.
        /// </summary>
        [DllImport(BindingLibraryName, CallingConvention = CallingConvention.Cdecl)]
        [return: MarshalAs(UnmanagedType.I1)]
        public static extern bool easyar_Buffer_tryCopyTo(nint This, int index, nint dest, int destIndex, int length);
        /// <summary>
        /// Index and length are forwarded unchecked, and the partition handle is written into
        /// Return.
        /// </summary>
        [DllImport(BindingLibraryName, CallingConvention = CallingConvention.Cdecl)]
        public static extern void easyar_Buffer_partition(nint This, int index, int length, out nint Return);
        [DllImport(BindingLibraryName, CallingConvention = CallingConvention.Cdecl)]
        public static extern void easyar_Buffer__dtor(nint This);
        [DllImport(BindingLibraryName, CallingConvention = CallingConvention.Cdecl)]
        public static extern void easyar_Buffer__retain(nint This, out nint Return);
        [DllImport(BindingLibraryName, CallingConvention = CallingConvention.Cdecl)]
        public static extern nint easyar_Buffer__typeName(nint This);
        #endregion

        #region BufferDictionary
        /// <summary>
        /// Buffer dictionary handles can be wrapped through the BufferDictionary entry in
        /// TypeNameToConstructor.
        /// </summary>
        [DllImport(BindingLibraryName, CallingConvention = CallingConvention.Cdecl)]
        public static extern void easyar_BufferDictionary__ctor(out nint Return);
        [DllImport(BindingLibraryName, CallingConvention = CallingConvention.Cdecl)]
        public static extern int easyar_BufferDictionary_count(nint This);
        /// <summary>
        /// contains and remove return one-byte bools, while tryGet reports through an Optional; a
        /// contains check followed by tryGet costs two native calls.
        /// </summary>
        [DllImport(BindingLibraryName, CallingConvention = CallingConvention.Cdecl)]
        [return: MarshalAs(UnmanagedType.I1)]
        public static extern bool easyar_BufferDictionary_contains(nint This, nint path);
        /// <summary>
        /// The buffer is written into a Detail.OptionalOfBuffer, the same Optional type
        /// BufferPool_tryAcquire uses.
        /// </summary>
        [DllImport(BindingLibraryName, CallingConvention = CallingConvention.Cdecl)]
        public static extern void easyar_BufferDictionary_tryGet(nint This, nint path, out /* easyar_OptionalOfBuffer */ Detail.OptionalOfBuffer Return);
        /// <summary>
        /// Set takes the path and buffer handles and returns void, so it gives no indication of
        /// whether a key was replaced.
        /// </summary>
        [DllImport(BindingLibraryName, CallingConvention = CallingConvention.Cdecl)]
        public static extern void easyar_BufferDictionary_set(nint This, nint path, nint buffer);
        [DllImport(BindingLibraryName, CallingConvention = CallingConvention.Cdecl)]
        [return: MarshalAs(UnmanagedType.I1)]
        public static extern bool easyar_BufferDictionary_remove(nint This, nint path);
        [DllImport(BindingLibraryName, CallingConvention = CallingConvention.Cdecl)]
        public static extern void easyar_BufferDictionary_clear(nint This);
        [DllImport(BindingLibraryName, CallingConvention = CallingConvention.Cdecl)]
        public static extern void easyar_BufferDictionary__dtor(nint This);
        [DllImport(BindingLibraryName, CallingConvention = CallingConvention.Cdecl)]
        public static extern void easyar_BufferDictionary__retain(nint This, out nint Return);
        [DllImport(BindingLibraryName, CallingConvention = CallingConvention.Cdecl)]
        public static extern nint easyar_BufferDictionary__typeName(nint This);
        #endregion

        #region BufferPool
        /// <summary>
        /// Both sizes are ints forwarded unchecked, and can be read back through the block_size and
        /// capacity getters of the same names.
        /// </summary>
        [DllImport(BindingLibraryName, CallingConvention = CallingConvention.Cdecl)]
        public static extern void easyar_BufferPool__ctor(int block_size, int capacity, out nint Return);
        [DllImport(BindingLibraryName, CallingConvention = CallingConvention.Cdecl)]
        public static extern int easyar_BufferPool_block_size(nint This);
        [DllImport(BindingLibraryName, CallingConvention = CallingConvention.Cdecl)]
        public static extern int easyar_BufferPool_capacity(nint This);
        /// <summary>
        /// Size is a third int getter next to block_size and capacity.
        /// </summary>
        [DllImport(BindingLibraryName, CallingConvention = CallingConvention.Cdecl)]
        public static extern int easyar_BufferPool_size(nint This);
        /// <summary>
        /// Acquisition writes an Optional, so an attempt that yields no buffer can be represented
        /// without a bare handle.
        /// </summary>
        [DllImport(BindingLibraryName, CallingConvention = CallingConvention.Cdecl)]
        public static extern void easyar_BufferPool_tryAcquire(nint This, out /* easyar_OptionalOfBuffer */ Detail.OptionalOfBuffer Return);
        [DllImport(BindingLibraryName, CallingConvention = CallingConvention.Cdecl)]
        public static extern void easyar_BufferPool__dtor(nint This);
        [DllImport(BindingLibraryName, CallingConvention = CallingConvention.Cdecl)]
        public static extern void easyar_BufferPool__retain(nint This, out nint Return);
        [DllImport(BindingLibraryName, CallingConvention = CallingConvention.Cdecl)]
        public static extern nint easyar_BufferPool__typeName(nint This);
        #endregion

        #region CameraParameters
        /// <summary>
        /// Six arguments: a Vec2I size, two Vec2F values and a device type by value, then an int
        /// orientation and the out handle. The by-value structs must match their native layouts.
        /// </summary>
        [DllImport(BindingLibraryName, CallingConvention = CallingConvention.Cdecl)]
        public static extern void easyar_CameraParameters__ctor(/* easyar_Vec2I */ Vec2I size, /* easyar_Vec2F */ Vec2F focalLength, /* easyar_Vec2F */ Vec2F principalPoint, /* easyar_CameraDeviceType */ CameraDeviceType cameraDeviceType, int cameraOrientation, out nint Return);
        [DllImport(BindingLibraryName, CallingConvention = CallingConvention.Cdecl)]
        public static extern /* easyar_Vec2I */ Vec2I easyar_CameraParameters_size(nint This);
        [DllImport(BindingLibraryName, CallingConvention = CallingConvention.Cdecl)]
        public static extern /* easyar_Vec2F */ Vec2F easyar_CameraParameters_focalLength(nint This);
        [DllImport(BindingLibraryName, CallingConvention = CallingConvention.Cdecl)]
        public static extern /* easyar_Vec2F */ Vec2F easyar_CameraParameters_principalPoint(nint This);
        [DllImport(BindingLibraryName, CallingConvention = CallingConvention.Cdecl)]
        public static extern /* easyar_CameraDeviceType */ CameraDeviceType easyar_CameraParameters_cameraDeviceType(nint This);
        [DllImport(BindingLibraryName, CallingConvention = CallingConvention.Cdecl)]
        public static extern int easyar_CameraParameters_cameraOrientation(nint This);
        /// <summary>
        /// Drops the focal length and principal point of the full constructor, keeping size, device
        /// type and orientation.
        /// </summary>
        [DllImport(BindingLibraryName, CallingConvention = CallingConvention.Cdecl)]
        public static extern void easyar_CameraParameters_createWithDefaultIntrinsics(/* easyar_Vec2I */ Vec2I size, /* easyar_CameraDeviceType */ CameraDeviceType cameraDeviceType, int cameraOrientation, out nint Return);
        /// <summary>
        /// Takes an int screen rotation and returns an int, both forwarded as plain values.
        /// </summary>
        [DllImport(BindingLibraryName, CallingConvention = CallingConvention.Cdecl)]
        public static extern int easyar_CameraParameters_imageOrientation(nint This, int screenRotation);
        /// <summary>
        /// The flag goes out as a one-byte bool and the result comes back the same way.
        /// </summary>
        [DllImport(BindingLibraryName, CallingConvention = CallingConvention.Cdecl)]
        [return: MarshalAs(UnmanagedType.I1)]
        public static extern bool easyar_CameraParameters_imageHorizontalFlip(nint This, [MarshalAs(UnmanagedType.I1)] bool manualHorizontalFlip);
        /// <summary>
        /// Two adjacent one-byte bools, combiningFlip then manualHorizontalFlip; because both are
        /// bool, swapping them compiles without complaint.
        /// </summary>
        [DllImport(BindingLibraryName, CallingConvention = CallingConvention.Cdecl)]
        public static extern /* easyar_Matrix44F */ Matrix44F easyar_CameraParameters_projection(nint This, float nearPlane, float farPlane, float viewportAspectRatio, int screenRotation, [MarshalAs(UnmanagedType.I1)] bool combiningFlip, [MarshalAs(UnmanagedType.I1)] bool manualHorizontalFlip);
        /// <summary>
        /// Same trailing arguments as projection without the near and far planes.
        /// </summary>
        [DllImport(BindingLibraryName, CallingConvention = CallingConvention.Cdecl)]
        public static extern /* easyar_Matrix44F */ Matrix44F easyar_CameraParameters_imageProjection(nint This, float viewportAspectRatio, int screenRotation, [MarshalAs(UnmanagedType.I1)] bool combiningFlip, [MarshalAs(UnmanagedType.I1)] bool manualHorizontalFlip);
        /// <summary>
        /// The two coordinate-conversion imports have identical parameter lists apart from the name
        /// of the final point, so the same view arguments can be passed to both.
        /// </summary>
        [DllImport(BindingLibraryName, CallingConvention = CallingConvention.Cdecl)]
        public static extern /* easyar_Vec2F */ Vec2F easyar_CameraParameters_screenCoordinatesFromImageCoordinates(nint This, float viewportAspectRatio, int screenRotation, [MarshalAs(UnmanagedType.I1)] bool combiningFlip, [MarshalAs(UnmanagedType.I1)] bool manualHorizontalFlip, /* easyar_Vec2F */ Vec2F imageCoordinates);
        [DllImport(BindingLibraryName, CallingConvention = CallingConvention.Cdecl)]
        public static extern /* easyar_Vec2F */ Vec2F easyar_CameraParameters_imageCoordinatesFromScreenCoordinates(nint This, float viewportAspectRatio, int screenRotation, [MarshalAs(UnmanagedType.I1)] bool combiningFlip, [MarshalAs(UnmanagedType.I1)] bool manualHorizontalFlip, /* easyar_Vec2F */ Vec2F screenCoordinates);
        /// <summary>
        /// Compares two parameter handles through a native call with a one-byte bool result.
        /// </summary>
        [DllImport(BindingLibraryName, CallingConvention = CallingConvention.Cdecl)]
        [return: MarshalAs(UnmanagedType.I1)]
        public static extern bool easyar_CameraParameters_equalsTo(nint This, nint other);
        [DllImport(BindingLibraryName, CallingConvention = CallingConvention.Cdecl)]
        public static extern void easyar_CameraParameters__dtor(nint This);
        [DllImport(BindingLibraryName, CallingConvention = CallingConvention.Cdecl)]
        public static extern void easyar_CameraParameters__retain(nint This, out nint Return);
        [DllImport(BindingLibraryName, CallingConvention = CallingConvention.Cdecl)]
        public static extern nint easyar_CameraParameters__typeName(nint This);
        #endregion

        #region Image
        /// <summary>
        /// Buffer, format, width and height, with no stride argument; the format enum is passed as
        /// its underlying integer.
        /// </summary>
        [DllImport(BindingLibraryName, CallingConvention = CallingConvention.Cdecl)]
        public static extern void easyar_Image__ctor(nint buffer, /* easyar_PixelFormat */ PixelFormat format, int width, int height, out nint Return);
        [DllImport(BindingLibraryName, CallingConvention = CallingConvention.Cdecl)]
        public static extern void easyar_Image_buffer(nint This, out nint Return);
        [DllImport(BindingLibraryName, CallingConvention = CallingConvention.Cdecl)]
        public static extern /* easyar_PixelFormat */ PixelFormat easyar_Image_format(nint This);
        [DllImport(BindingLibraryName, CallingConvention = CallingConvention.Cdecl)]
        public static extern int easyar_Image_width(nint This);
        [DllImport(BindingLibraryName, CallingConvention = CallingConvention.Cdecl)]
        public static extern int easyar_Image_height(nint This);
        /// <summary>
        /// Emptiness is a one-byte bool query on the handle.
        /// </summary>
        [DllImport(BindingLibraryName, CallingConvention = CallingConvention.Cdecl)]
        [return: MarshalAs(UnmanagedType.I1)]
        public static extern bool easyar_Image_empty(nint This);
        [DllImport(BindingLibraryName, CallingConvention = CallingConvention.Cdecl)]
        public static extern void easyar_Image__dtor(nint This);
        [DllImport(BindingLibraryName, CallingConvention = CallingConvention.Cdecl)]
        public static extern void easyar_Image__retain(nint This, out nint Return);
        [DllImport(BindingLibraryName, CallingConvention = CallingConvention.Cdecl)]
        public static extern nint easyar_Image__typeName(nint This);
        #endregion

        #region JniUtility
        /// <summary>
        /// readOnly is the only flag; like Buffer_wrap a deleter travels with the wrapped memory,
        /// but no size is passed here.
        /// </summary>
        [DllImport(BindingLibraryName, CallingConvention = CallingConvention.Cdecl)]
        public static extern void easyar_JniUtility_wrapByteArray(nint bytes, [MarshalAs(UnmanagedType.I1)] bool readOnly, /* easyar_FunctorOfVoid */ Detail.FunctorOfVoid deleter, out nint Return);
        /// <summary>
        /// Only the direct buffer and deleter are passed, with the result handle written into
        /// Return.
        /// </summary>
        [DllImport(BindingLibraryName, CallingConvention = CallingConvention.Cdecl)]
        public static extern void easyar_JniUtility_wrapBuffer(nint directBuffer, /* easyar_FunctorOfVoid */ Detail.FunctorOfVoid deleter, out nint Return);
        #endregion

        #region Log
        /// <summary>
        /// If the functor carries a delegate, the managed side must keep it reachable for as long
        /// as native code may call it, because native code holds only a function pointer that the
        /// garbage collector does not track.
        /// </summary>
        [DllImport(BindingLibraryName, CallingConvention = CallingConvention.Cdecl)]
        public static extern void easyar_Log_setLogFunc(/* easyar_FunctorOfVoidFromLogLevelAndString */ Detail.FunctorOfVoidFromLogLevelAndString func);
        /// <summary>
        /// Static with no arguments and no result.
        /// </summary>
        [DllImport(BindingLibraryName, CallingConvention = CallingConvention.Cdecl)]
        public static extern void easyar_Log_resetLogFunc();
        #endregion

        #region ListOfObjectTarget
        /// <summary>
        /// Every list region here has the same five imports: a begin and end constructor, __dtor,
        /// copy, size and at. None has __retain, so copy is the only way shown to get a second list
        /// handle.
        /// </summary>
        [DllImport(BindingLibraryName, CallingConvention = CallingConvention.Cdecl)]
        public static extern void easyar_ListOfObjectTarget__ctor(nint begin, nint end, out nint Return);
        [DllImport(BindingLibraryName, CallingConvention = CallingConvention.Cdecl)]
        public static extern void easyar_ListOfObjectTarget__dtor(nint This);
        [DllImport(BindingLibraryName, CallingConvention = CallingConvention.Cdecl)]
        public static extern void easyar_ListOfObjectTarget_copy(nint This, out nint Return);
        /// <summary>
        /// A loop for (int i = 0; i &lt; size; i++) calls at once per element; with a size of 0 the
        /// body never runs.
        /// </summary>
        [DllImport(BindingLibraryName, CallingConvention = CallingConvention.Cdecl)]
        public static extern int easyar_ListOfObjectTarget_size(nint This);
        /// <summary>
        /// at returns a bare nint directly, not through out, so no handle is created for the
        /// element by this call.
        /// </summary>
        [DllImport(BindingLibraryName, CallingConvention = CallingConvention.Cdecl)]
        public static extern nint easyar_ListOfObjectTarget_at(nint This, int index);
        #endregion

        #region ListOfVec3F
        [DllImport(BindingLibraryName, CallingConvention = CallingConvention.Cdecl)]
        public static extern void easyar_ListOfVec3F__ctor(nint begin, nint end, out nint Return);
        [DllImport(BindingLibraryName, CallingConvention = CallingConvention.Cdecl)]
        public static extern void easyar_ListOfVec3F__dtor(nint This);
        [DllImport(BindingLibraryName, CallingConvention = CallingConvention.Cdecl)]
        public static extern void easyar_ListOfVec3F_copy(nint This, out nint Return);
        [DllImport(BindingLibraryName, CallingConvention = CallingConvention.Cdecl)]
        public static extern int easyar_ListOfVec3F_size(nint This);
        /// <summary>
        /// Elements of this list come back as Vec3F structs by value rather than as handles.
        /// </summary>
        [DllImport(BindingLibraryName, CallingConvention = CallingConvention.Cdecl)]
        public static extern /* easyar_Vec3F */ Vec3F easyar_ListOfVec3F_at(nint This, int index);
        #endregion

        #region ListOfTargetInstance
        [DllImport(BindingLibraryName, CallingConvention = CallingConvention.Cdecl)]
        public static extern void easyar_ListOfTargetInstance__ctor(nint begin, nint end, out nint Return);
        [DllImport(BindingLibraryName, CallingConvention = CallingConvention.Cdecl)]
        public static extern void easyar_ListOfTargetInstance__dtor(nint This);
        [DllImport(BindingLibraryName, CallingConvention = CallingConvention.Cdecl)]
        public static extern void easyar_ListOfTargetInstance_copy(nint This, out nint Return);
        [DllImport(BindingLibraryName, CallingConvention = CallingConvention.Cdecl)]
        public static extern int easyar_ListOfTargetInstance_size(nint This);
        [DllImport(BindingLibraryName, CallingConvention = CallingConvention.Cdecl)]
        public static extern nint easyar_ListOfTargetInstance_at(nint This, int index);
        #endregion

        #region ListOfOptionalOfFrameFilterResult
        [DllImport(BindingLibraryName, CallingConvention = CallingConvention.Cdecl)]
        public static extern void easyar_ListOfOptionalOfFrameFilterResult__ctor(nint begin, nint end, out nint Return);
        [DllImport(BindingLibraryName, CallingConvention = CallingConvention.Cdecl)]
        public static extern void easyar_ListOfOptionalOfFrameFilterResult__dtor(nint This);
        [DllImport(BindingLibraryName, CallingConvention = CallingConvention.Cdecl)]
        public static extern void easyar_ListOfOptionalOfFrameFilterResult_copy(nint This, out nint Return);
        [DllImport(BindingLibraryName, CallingConvention = CallingConvention.Cdecl)]
        public static extern int easyar_ListOfOptionalOfFrameFilterResult_size(nint This);
        /// <summary>
        /// Each element is an Optional returned by value, so an empty slot in the list needs no
        /// handle.
        /// </summary>
        [DllImport(BindingLibraryName, CallingConvention = CallingConvention.Cdecl)]
        public static extern /* easyar_OptionalOfFrameFilterResult */ Detail.OptionalOfFrameFilterResult easyar_ListOfOptionalOfFrameFilterResult_at(nint This, int index);
        #endregion

        #region ListOfTarget
        [DllImport(BindingLibraryName, CallingConvention = CallingConvention.Cdecl)]
        public static extern void easyar_ListOfTarget__ctor(nint begin, nint end, out nint Return);
        [DllImport(BindingLibraryName, CallingConvention = CallingConvention.Cdecl)]
        public static extern void easyar_ListOfTarget__dtor(nint This);
        [DllImport(BindingLibraryName, CallingConvention = CallingConvention.Cdecl)]
        public static extern void easyar_ListOfTarget_copy(nint This, out nint Return);
        [DllImport(BindingLibraryName, CallingConvention = CallingConvention.Cdecl)]
        public static extern int easyar_ListOfTarget_size(nint This);
        /// <summary>
        /// Handle-typed elements returned directly, like the other object lists.
        /// </summary>
        [DllImport(BindingLibraryName, CallingConvention = CallingConvention.Cdecl)]
        public static extern nint easyar_ListOfTarget_at(nint This, int index);
        #endregion

        #region ListOfCADTarget
        [DllImport(BindingLibraryName, CallingConvention = CallingConvention.Cdecl)]
        public static extern void easyar_ListOfCADTarget__ctor(nint begin, nint end, out nint Return);
        [DllImport(BindingLibraryName, CallingConvention = CallingConvention.Cdecl)]
        public static extern void easyar_ListOfCADTarget__dtor(nint This);
        [DllImport(BindingLibraryName, CallingConvention = CallingConvention.Cdecl)]
        public static extern void easyar_ListOfCADTarget_copy(nint This, out nint Return);
        [DllImport(BindingLibraryName, CallingConvention = CallingConvention.Cdecl)]
        public static extern int easyar_ListOfCADTarget_size(nint This);
        [DllImport(BindingLibraryName, CallingConvention = CallingConvention.Cdecl)]
        public static extern nint easyar_ListOfCADTarget_at(nint This, int index);
        #endregion

        #region ListOfBlockInfo
        [DllImport(BindingLibraryName, CallingConvention = CallingConvention.Cdecl)]
        public static extern void easyar_ListOfBlockInfo__ctor(nint begin, nint end, out nint Return);
        [DllImport(BindingLibraryName, CallingConvention = CallingConvention.Cdecl)]
        public static extern void easyar_ListOfBlockInfo__dtor(nint This);
        [DllImport(BindingLibraryName, CallingConvention = CallingConvention.Cdecl)]
        public static extern void easyar_ListOfBlockInfo_copy(nint This, out nint Return);
        [DllImport(BindingLibraryName, CallingConvention = CallingConvention.Cdecl)]
        public static extern int easyar_ListOfBlockInfo_size(nint This);
        /// <summary>
        /// Elements are BlockInfo structs returned by value, so the managed layout must match the
        /// native one.
        /// </summary>
        [DllImport(BindingLibraryName, CallingConvention = CallingConvention.Cdecl)]
        public static extern /* easyar_BlockInfo */ BlockInfo easyar_ListOfBlockInfo_at(nint This, int index);
        #endregion

        #region ListOfImageTarget
        [DllImport(BindingLibraryName, CallingConvention = CallingConvention.Cdecl)]
        public static extern void easyar_ListOfImageTarget__ctor(nint begin, nint end, out nint Return);
        [DllImport(BindingLibraryName, CallingConvention = CallingConvention.Cdecl)]
        public static extern void easyar_ListOfImageTarget__dtor(nint This);
        [DllImport(BindingLibraryName, CallingConvention = CallingConvention.Cdecl)]
        public static extern void easyar_ListOfImageTarget_copy(nint This, out nint Return);
        [DllImport(BindingLibraryName, CallingConvention = CallingConvention.Cdecl)]
        public static extern int easyar_ListOfImageTarget_size(nint This);
        [DllImport(BindingLibraryName, CallingConvention = CallingConvention.Cdecl)]
        public static extern nint easyar_ListOfImageTarget_at(nint This, int index);
        #endregion

        #region ListOfImage
        [DllImport(BindingLibraryName, CallingConvention = CallingConvention.Cdecl)]
        public static extern void easyar_ListOfImage__ctor(nint begin, nint end, out nint Return);
        [DllImport(BindingLibraryName, CallingConvention = CallingConvention.Cdecl)]
        public static extern void easyar_ListOfImage__dtor(nint This);
        [DllImport(BindingLibraryName, CallingConvention = CallingConvention.Cdecl)]
        public static extern void easyar_ListOfImage_copy(nint This, out nint Return);
        [DllImport(BindingLibraryName, CallingConvention = CallingConvention.Cdecl)]
        public static extern int easyar_ListOfImage_size(nint This);
        /// <summary>
        /// Image list elements are bare handles; Image is wrappable through TypeNameToConstructor.
        /// </summary>
        [DllImport(BindingLibraryName, CallingConvention = CallingConvention.Cdecl)]
        public static extern nint easyar_ListOfImage_at(nint This, int index);
        #endregion

        #region ListOfPlaneData
        [DllImport(BindingLibraryName, CallingConvention = CallingConvention.Cdecl)]
        public static extern void easyar_ListOfPlaneData__ctor(nint begin, nint end, out nint Return);
        [DllImport(BindingLibraryName, CallingConvention = CallingConvention.Cdecl)]
        public static extern void easyar_ListOfPlaneData__dtor(nint This);
        [DllImport(BindingLibraryName, CallingConvention = CallingConvention.Cdecl)]
        public static extern void easyar_ListOfPlaneData_copy(nint This, out nint Return);
        [DllImport(BindingLibraryName, CallingConvention = CallingConvention.Cdecl)]
        public static extern int easyar_ListOfPlaneData_size(nint This);
        /// <summary>
        /// PlaneData elements come back as handles read with the PlaneData getters.
        /// </summary>
        [DllImport(BindingLibraryName, CallingConvention = CallingConvention.Cdecl)]
        public static extern nint easyar_ListOfPlaneData_at(nint This, int index);
        #endregion

        #region ListOfOutputFrame
        [DllImport(BindingLibraryName, CallingConvention = CallingConvention.Cdecl)]
        public static extern void easyar_ListOfOutputFrame__ctor(nint begin, nint end, out nint Return);
        [DllImport(BindingLibraryName, CallingConvention = CallingConvention.Cdecl)]
        public static extern void easyar_ListOfOutputFrame__dtor(nint This);
        [DllImport(BindingLibraryName, CallingConvention = CallingConvention.Cdecl)]
        public static extern void easyar_ListOfOutputFrame_copy(nint This, out nint Return);
        [DllImport(BindingLibraryName, CallingConvention = CallingConvention.Cdecl)]
        public static extern int easyar_ListOfOutputFrame_size(nint This);
        /// <summary>
        /// Same handle-returning at as the other object lists; the results are OutputFrame handles
        /// usable with the OutputFrame imports.
        /// </summary>
        [DllImport(BindingLibraryName, CallingConvention = CallingConvention.Cdecl)]
        public static extern nint easyar_ListOfOutputFrame_at(nint This, int index);
        #endregion
    }
}
