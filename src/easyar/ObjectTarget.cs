using System;
using System.Collections.Generic;
using System.Runtime.InteropServices;

namespace easyar
{
    /// <summary>
    /// <para xml:lang="en">An object describe how to load the target and create target instance.</para>
    /// <para xml:lang="zh">描述如何加载跟踪目标并创建跟踪目标实例的对象.</para>
    /// </summary>
    public class ObjectTargetParameters : RefBase
    {
        /// <summary>
        /// <para xml:lang="en">Constructor.</para>
        /// <para xml:lang="zh">构造函数.</para>
        /// </summary>
        public ObjectTargetParameters() : base(IntPtr.Zero, Detail.easyar_ObjectTargetParameters__dtor, Detail.easyar_ObjectTargetParameters__retain)
        {
            // Two-step construction: the base got a zero handle, and the native constructor
            // supplies it. Until cdata_ is set, reading cdata throws ObjectDisposedException.
            using (new Detail.AutoRelease())
            {
                IntPtr Return;
                Detail.easyar_ObjectTargetParameters__ctor(out Return);
                cdata_ = Return;
            }
        }
        internal ObjectTargetParameters(IntPtr cdata, Action<IntPtr> deleter, Retainer retainer)
            : base(cdata, deleter, retainer)
        {
        }
        /// <summary>
        /// Retains the native object so the clone holds its own reference. Disposing either wrapper
        /// releases only that wrapper's reference. With no retainer, rawptr stays zero and the
        /// clone throws on first use.
        /// </summary>
        protected override object CloneObject()
        {
            var rawptr = IntPtr.Zero;
            if (retainer_ != null) { retainer_(cdata, out rawptr); }
            return new ObjectTargetParameters(rawptr, deleter_, retainer_);
        }
        /// <summary>
        /// Hides RefBase.Clone only to return the concrete type. Both paths end in CloneObject.
        /// </summary>
        public new ObjectTargetParameters Clone() { return (ObjectTargetParameters)CloneObject(); }


        /// <summary>
        /// <para xml:lang="en">Returns the buffer dictionary.</para>
        /// <para xml:lang="zh">返回Buffer字典.</para>
        /// </summary>
        public virtual BufferDictionary bufferDictionary()
        {
            using (new Detail.AutoRelease())
            {
                IntPtr Return = default(IntPtr);
                Detail.easyar_ObjectTargetParameters_bufferDictionary(cdata, out Return);
                return Detail.Object_from_c<BufferDictionary>(Return, Detail.easyar_BufferDictionary__typeName);
            }
        }
        /// <summary>
        /// <para xml:lang="en">Sets the buffer dictionary.</para>
        /// <para xml:lang="zh">设置Buffer字典.</para>
        /// </summary>
        public virtual void setBufferDictionary(easyar.BufferDictionary bufferDictionary)
        {
            using (new Detail.AutoRelease())
            {
                // A null argument throws NullReferenceException and a disposed one throws
                // ObjectDisposedException, both before any native call.
                Detail.easyar_ObjectTargetParameters_setBufferDictionary(cdata, bufferDictionary.cdata);
            }
        }
        /// <summary>
        /// <para xml:lang="en">Returns the object file path.</para>
        /// <para xml:lang="zh">返回物体模型文件的路径.</para>
        /// </summary>
        public virtual string objPath()
        {
            using (var __autorelease = new Detail.AutoRelease())
            {
                IntPtr Return = default(IntPtr);
                Detail.easyar_ObjectTargetParameters_objPath(cdata, out Return);
                // String_from_c receives __autorelease, so the conversion has to stay inside this
                // using block.
                return Detail.String_from_c(__autorelease, Return);
            }
        }
        /// <summary>
        /// <para xml:lang="en">Sets the object file path.</para>
        /// <para xml:lang="zh">设置物体模型文件的路径.</para>
        /// </summary>
        public virtual void setObjPath(string objPath)
        {
            using (var __autorelease = new Detail.AutoRelease())
            {
                // The converted path is given to __autorelease. Keep the native call inside the
                // using block that owns it.
                Detail.easyar_ObjectTargetParameters_setObjPath(cdata, Detail.String_to_c(__autorelease, objPath));
            }
        }
        /// <summary>
        /// <para xml:lang="en">Returns the name.</para>
        /// <para xml:lang="zh">返回名称.</para>
        /// </summary>
        public virtual string name()
        {
            using (var __autorelease = new Detail.AutoRelease())
            {
                IntPtr Return = default(IntPtr);
                Detail.easyar_ObjectTargetParameters_name(cdata, out Return);
                return Detail.String_from_c(__autorelease, Return);
            }
        }
        /// <summary>
        /// <para xml:lang="en">Sets the name.</para>
        /// <para xml:lang="zh">设置名称.</para>
        /// </summary>
        public virtual void setName(string name)
        {
            using (var __autorelease = new Detail.AutoRelease())
            {
                Detail.easyar_ObjectTargetParameters_setName(cdata, Detail.String_to_c(__autorelease, name));
            }
        }
        /// <summary>
        /// <para xml:lang="en">Returns the uid.</para>
        /// <para xml:lang="zh">返回UID.</para>
        /// </summary>
        public virtual string uid()
        {
            using (var __autorelease = new Detail.AutoRelease())
            {
                IntPtr Return = default(IntPtr);
                Detail.easyar_ObjectTargetParameters_uid(cdata, out Return);
                return Detail.String_from_c(__autorelease, Return);
            }
        }
        /// <summary>
        /// <para xml:lang="en">Sets the uid.</para>
        /// <para xml:lang="zh">设置UID.</para>
        /// </summary>
        public virtual void setUid(string uid)
        {
            using (var __autorelease = new Detail.AutoRelease())
            {
                // uid is passed through as is. No uniqueness check happens on the managed side.
                Detail.easyar_ObjectTargetParameters_setUid(cdata, Detail.String_to_c(__autorelease, uid));
            }
        }
        /// <summary>
        /// <para xml:lang="en">Returns the meta.</para>
        /// <para xml:lang="zh">返回自定义Meta信息.</para>
        /// </summary>
        public virtual string meta()
        {
            using (var __autorelease = new Detail.AutoRelease())
            {
                IntPtr Return = default(IntPtr);
                Detail.easyar_ObjectTargetParameters_meta(cdata, out Return);
                return Detail.String_from_c(__autorelease, Return);
            }
        }
        /// <summary>
        /// <para xml:lang="en">Sets the meta.</para>
        /// <para xml:lang="zh">设置自定义Meta信息.</para>
        /// </summary>
        public virtual void setMeta(string meta)
        {
            using (var __autorelease = new Detail.AutoRelease())
            {
                Detail.easyar_ObjectTargetParameters_setMeta(cdata, Detail.String_to_c(__autorelease, meta));
            }
        }
        /// <summary>
        /// <para xml:lang="en">Returns the scale of target size.</para>
        /// <para xml:lang="zh">返回跟踪目标比例因子.</para>
        /// </summary>
        public virtual float scale()
        {
            using (new Detail.AutoRelease())
            {
                return Detail.easyar_ObjectTargetParameters_scale(cdata);
            }
        }
        /// <summary>
        /// <para xml:lang="en">Sets the scale of target size. The scale is the ratio between the model's size and object's size.</para>
        /// <para xml:lang="zh">设置物体比例因子，此比例因子为数据模型的尺寸与真实物体的尺寸之比.</para>
        /// </summary>
        public virtual void setScale(float size)
        {
            using (new Detail.AutoRelease())
            {
                // The argument is named size but holds the model-to-object ratio. For example, a
                // model twice as large as the real object gives 2. Unlike ObjectTarget.setScale,
                // this reports no success flag.
                Detail.easyar_ObjectTargetParameters_setScale(cdata, size);
            }
        }
    }

    /// <summary>
    /// <para xml:lang="en">A target that contains an object as the reference object.</para>
    /// <para xml:lang="zh">包含物体作为参考物的跟踪目标.</para>
    /// </summary>
    public class ObjectTarget : Target
    {

        /// <summary>
        /// <para xml:lang="en">Constructor.</para>
        /// <para xml:lang="zh">构造函数.</para>
        /// </summary>
        public ObjectTarget() : base(IntPtr.Zero, Detail.easyar_ObjectTarget__dtor, Detail.easyar_ObjectTarget__retain)
        {
            // Same two-step construction as ObjectTargetParameters. The deleter and retainer are
            // registered before the native handle exists.
            using (new Detail.AutoRelease())
            {
                IntPtr Return;
                Detail.easyar_ObjectTarget__ctor(out Return);
                cdata_ = Return;
            }
        }
        internal ObjectTarget(IntPtr cdata, Action<IntPtr> deleter, Retainer retainer)
            : base(cdata, deleter, retainer)
        {
        }
        /// <summary>
        /// Retains before wrapping, so this object and the clone each release their own reference.
        /// </summary>
        protected override object CloneObject()
        {
            var rawptr = IntPtr.Zero;
            if (retainer_ != null) { retainer_(cdata, out rawptr); }
            return new ObjectTarget(rawptr, deleter_, retainer_);
        }
        public new ObjectTarget Clone() { return (ObjectTarget)CloneObject(); }


        /// <summary>
        /// <para xml:lang="en">Create the target from the parameters included within structure ObjectTargetParameters. need to setup before used.</para>
        /// <para xml:lang="zh">从结构体ObjectTargetParameters中包含的参数创建的跟踪目标实例, 必须先进行计算才能进行使用.</para>
        /// </summary>
        public static Optional<ObjectTarget> createFromParameters(ObjectTargetParameters parameters)
        {
            using (new Detail.AutoRelease())
            {
                Detail.OptionalOfObjectTarget Return = default(Detail.OptionalOfObjectTarget);
                // Throws before the native call if parameters is null or disposed.
                Detail.easyar_ObjectTarget_createFromParameters(parameters.cdata, out Return);
                // A native failure arrives as has_value false and maps to Optional.Empty rather
                // than an exception. Callers must check the Optional before use.
                return Detail.map(Return, p => p.has_value ? Detail.Object_from_c<ObjectTarget>(p.value, Detail.easyar_ObjectTarget__typeName) : Optional<ObjectTarget>.Empty);
            }
        }

        /// <summary>
        /// <para xml:lang="en">Create a target from the object file while the object file is of XML format. need to setup before used.</para>
        /// <para xml:lang="zh">从物体模型数据文件加载创建的跟踪目标实例，其物体模型数据文件为XML格式, 必须先进行计算才能进行使用.</para>
        /// </summary>
        public static Optional<ObjectTarget> createFromObjectFile(string path, StorageType storageType, string name, string uid, string meta, float scale)
        {
            using (var __autorelease = new Detail.AutoRelease())
            {
                Detail.OptionalOfObjectTarget Return = default(Detail.OptionalOfObjectTarget);
                // All five strings are converted under one __autorelease, so they stay valid
                // together for the native call. scale uses the same model-to-object ratio as
                // setScale.
                Detail.easyar_ObjectTarget_createFromObjectFile(Detail.String_to_c(__autorelease, path), storageType, Detail.String_to_c(__autorelease, name), Detail.String_to_c(__autorelease, uid), Detail.String_to_c(__autorelease, meta), scale, out Return);
                return Detail.map(Return, p => p.has_value ? Detail.Object_from_c<ObjectTarget>(p.value, Detail.easyar_ObjectTarget__typeName) : Optional<ObjectTarget>.Empty);
            }
        }
        /// <summary>
        /// <para xml:lang="en">Create a list of targets from the object file while the object file is of XML format.</para>
        /// <para xml:lang="zh">从物体模型数据文件加载创建的跟踪目标实例列表，其物体模型数据文件为XML格式.</para>
        /// </summary>
        public static List<ObjectTarget> setupAll(string path, StorageType storageType)
        {
            using (var __autorelease = new Detail.AutoRelease())
            {
                IntPtr Return = default(IntPtr);
                // Returns a plain List rather than an Optional, and takes no name, uid, meta or
                // scale, unlike createFromObjectFile.
                Detail.easyar_ObjectTarget_setupAll(Detail.String_to_c(__autorelease, path), storageType, out Return);
                return Detail.ListOfObjectTarget_from_c(__autorelease, Return);
            }
        }
        /// <summary>
        /// <para xml:lang="en">Returns the scale of target size.</para>
        /// <para xml:lang="zh">返回跟踪目标比例因子.</para>
        /// </summary>
        public virtual float scale()
        {
            using (new Detail.AutoRelease())
            {
                return Detail.easyar_ObjectTarget_scale(cdata);
            }
        }
        /// <summary>
        /// <para xml:lang="en">Returns the bounding box of the object in local space. It can be used for rendering the bounding box to confirm if the object's actual size. The order of applying transformation to the target is: local transformation -&gt;scale.</para>
        /// <para xml:lang="zh">在局部坐标系下返回物体的包围框. 该属性可用于渲染，以确认物体的实际大小. 给跟踪目标应用变换矩阵的顺序为：局部变换 -&gt;比例变换.</para>
        /// </summary>
        public virtual List<Vec3F> boundingBox()
        {
            using (var __autorelease = new Detail.AutoRelease())
            {
                IntPtr Return = default(IntPtr);
                Detail.easyar_ObjectTarget_boundingBox(cdata, out Return);
                return Detail.ListOfVec3F_from_c(__autorelease, Return);
            }
        }
        /// <summary>
        /// <para xml:lang="en">Sets the scale of target size. The scale is the ratio between the model's size and object's size.</para>
        /// <para xml:lang="zh">设置物体比例因子，此比例因子为数据模型的尺寸与真实物体的尺寸之比.</para>
        /// </summary>
        public virtual bool setScale(float scale)
        {
            using (new Detail.AutoRelease())
            {
                // Unlike ObjectTargetParameters.setScale, this returns the native result as a
                // bool.
                return Detail.easyar_ObjectTarget_setScale(cdata, scale);
            }
        }
        /// <summary>
        /// runtimeID, uid, name, meta and their setters override Target, so calls made through a
        /// Target reference reach the ObjectTarget native functions.
        /// </summary>
        public override int runtimeID()
        {
            using (new Detail.AutoRelease())
            {
                return Detail.easyar_ObjectTarget_runtimeID(cdata);
            }
        }
        public override string uid()
        {
            using (var __autorelease = new Detail.AutoRelease())
            {
                IntPtr Return = default(IntPtr);
                Detail.easyar_ObjectTarget_uid(cdata, out Return);
                return Detail.String_from_c(__autorelease, Return);
            }
        }
        public override string name()
        {
            using (var __autorelease = new Detail.AutoRelease())
            {
                IntPtr Return = default(IntPtr);
                Detail.easyar_ObjectTarget_name(cdata, out Return);
                return Detail.String_from_c(__autorelease, Return);
            }
        }
        public override void setName(string name)
        {
            using (var __autorelease = new Detail.AutoRelease())
            {
                Detail.easyar_ObjectTarget_setName(cdata, Detail.String_to_c(__autorelease, name));
            }
        }
        public override string meta()
        {
            using (var __autorelease = new Detail.AutoRelease())
            {
                IntPtr Return = default(IntPtr);
                Detail.easyar_ObjectTarget_meta(cdata, out Return);
                return Detail.String_from_c(__autorelease, Return);
            }
        }
        /// <summary>
        /// The parameter is named data but holds the same meta string that meta() returns.
        /// </summary>
        public override void setMeta(string data)
        {
            using (var __autorelease = new Detail.AutoRelease())
            {
                Detail.easyar_ObjectTarget_setMeta(cdata, Detail.String_to_c(__autorelease, data));
            }
        }
    }
}
