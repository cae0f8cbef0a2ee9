using System;
using System.Collections.Generic;
using System.Runtime.InteropServices;

namespace easyar
{
    /// <summary>
    /// <para xml:lang="en">A target that include a CAD model as the reference object.</para>
    /// <para xml:lang="zh">包含CAD模型的跟踪目标.</para>
    /// </summary>
    public class CADTarget : Target
    {

        /// <summary>
        /// <para xml:lang="en">Constructor.</para>
        /// <para xml:lang="zh">构造函数.</para>
        /// </summary>
        public CADTarget() : base(IntPtr.Zero, Detail.easyar_CADTarget__dtor, Detail.easyar_CADTarget__retain)
        {
            // Two-step construction: the base got a zero handle with dtor and retain already set,
            // and the native constructor supplies the handle.
            using (new Detail.AutoRelease())
            {
                IntPtr Return;
                Detail.easyar_CADTarget__ctor(out Return);
                cdata_ = Return;
            }
        }
        internal CADTarget(IntPtr cdata, Action<IntPtr> deleter, Retainer retainer)
            : base(cdata, deleter, retainer)
        {
        }
        /// <summary>
        /// Retains first, so the clone and this target each release one reference on Dispose.
        /// </summary>
        protected override object CloneObject()
        {
            var rawptr = IntPtr.Zero;
            if (retainer_ != null) { retainer_(cdata, out rawptr); }
            return new CADTarget(rawptr, deleter_, retainer_);
        }
        /// <summary>
        /// Hides RefBase.Clone only for the concrete return type. Both routes call CloneObject.
        /// </summary>
        public new CADTarget Clone() { return (CADTarget)CloneObject(); }


        /// <summary>
        /// <para xml:lang="en">Create a target from vertices data and faces data in Unity. need to setup before used.</para>
        /// <para xml:lang="zh">从vertices数据和faces数据在Unity中创建跟踪目标, 必须先进行计算才能进行使用.</para>
        /// </summary>
        public static Optional<CADTarget> createFromUnity(Buffer vertices, Buffer faces, Matrix44F transform, float localScale)
        {
            using (new Detail.AutoRelease())
            {
                Detail.OptionalOfCADTarget Return = default(Detail.OptionalOfCADTarget);
                // vertices and faces are read through cdata, so neither may be null or disposed.
                // transform and localScale place the mesh, and updateTransform changes them later.
                Detail.easyar_CADTarget_createFromUnity(vertices.cdata, faces.cdata, transform, localScale, out Return);
                // A failed creation maps to Optional.Empty rather than throwing. Check it before
                // loading the target into a tracker.
                return Detail.map(Return, p => p.has_value ? Detail.Object_from_c<CADTarget>(p.value, Detail.easyar_CADTarget__typeName) : Optional<CADTarget>.Empty);
            }
        }
        /// <summary>
        /// <para xml:lang="en">update transform in unity.</para>
        /// <para xml:lang="zh">在unity中更新transform.</para>
        /// </summary>
        public virtual void updateTransform(easyar.Matrix44F transform, float localScale)
        {
            using (new Detail.AutoRelease())
            {
                // Takes the same transform and localScale pair as createFromUnity.
                Detail.easyar_CADTarget_updateTransform(cdata, transform, localScale);
            }
        }
        /// <summary>
        /// <para xml:lang="en">update the track config.</para>
        /// <para xml:lang="zh">更新追踪器的配置信息.</para>
        /// </summary>
        public virtual void updateTrackConfig(float threshContrast, float threshConsist, float threshQuality)
        {
            using (new Detail.AutoRelease())
            {
                // The three thresholds go to native code unchanged, and no range check is done
                // here.
                Detail.easyar_CADTarget_updateTrackConfig(cdata, threshContrast, threshConsist, threshQuality);
            }
        }
        /// <summary>
        /// <para xml:lang="en">Create a target from the object file. need to setup before used.</para>
        /// <para xml:lang="zh">从物体模型数据文件加载创建的跟踪目标，其物体模型数据文件为OBJ格式, 必须先进行计算才能进行使用.</para>
        /// </summary>
        public static Optional<CADTarget> createFromObjectFile(string path, StorageType storageType, string name, string uid, string meta, float scale)
        {
            using (var __autorelease = new Detail.AutoRelease())
            {
                Detail.OptionalOfCADTarget Return = default(Detail.OptionalOfCADTarget);
                // scale is the model-to-object ratio. For example, 0.5 means the model is half the
                // object's size.
                Detail.easyar_CADTarget_createFromObjectFile(Detail.String_to_c(__autorelease, path), storageType, Detail.String_to_c(__autorelease, name), Detail.String_to_c(__autorelease, uid), Detail.String_to_c(__autorelease, meta), scale, out Return);
                return Detail.map(Return, p => p.has_value ? Detail.Object_from_c<CADTarget>(p.value, Detail.easyar_CADTarget__typeName) : Optional<CADTarget>.Empty);
            }
        }
        /// <summary>
        /// <para xml:lang="en">Create a list of targets from the object file.</para>
        /// <para xml:lang="zh">从物体模型数据文件加载创建的跟踪目标列表，其物体模型数据文件为OBJ格式.</para>
        /// </summary>
        public static List<CADTarget> setupAll(string path, StorageType storageType)
        {
            using (var __autorelease = new Detail.AutoRelease())
            {
                IntPtr Return = default(IntPtr);
                // Returns a plain List, not an Optional, and takes none of the name, uid, meta or
                // scale arguments.
                Detail.easyar_CADTarget_setupAll(Detail.String_to_c(__autorelease, path), storageType, out Return);
                return Detail.ListOfCADTarget_from_c(__autorelease, Return);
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
                return Detail.easyar_CADTarget_scale(cdata);
            }
        }
        /// <summary>
        /// <para xml:lang="en">Returns the bounding box of the model coordinate. It can be used for rendering the bounding box to confirm if the object's actual size. The order of applying transformation to the target is: local transformation -&gt;scale.</para>
        /// <para xml:lang="zh">返回模型坐标系下的包围框. 该属性可用于渲染，以确认实际大小. 给跟踪目标应用变换矩阵的顺序为：局部变换 -&gt;比例变换.</para>
        /// </summary>
        public virtual List<Vec3F> boundingBox()
        {
            using (var __autorelease = new Detail.AutoRelease())
            {
                IntPtr Return = default(IntPtr);
                Detail.easyar_CADTarget_boundingBox(cdata, out Return);
                return Detail.ListOfVec3F_from_c(__autorelease, Return);
            }
        }
        /// <summary>
        /// <para xml:lang="en">Returns the bounding box of model coordinate system. This version reversed Y and Z axis.</para>
        /// <para xml:lang="zh">返回内部转换后的包围框，为了匹配3d引擎的坐标系，这个版本反转了Y轴和Z轴.</para>
        /// </summary>
        public virtual List<Vec3F> boundingBoxGL()
        {
            using (var __autorelease = new Detail.AutoRelease())
            {
                IntPtr Return = default(IntPtr);
                Detail.easyar_CADTarget_boundingBoxGL(cdata, out Return);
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
                // Returns the native result as a bool, so a rejected scale shows up here.
                return Detail.easyar_CADTarget_setScale(cdata, scale);
            }
        }
        /// <summary>
        /// These overrides let code holding a Target reach the CADTarget native functions.
        /// </summary>
        public override int runtimeID()
        {
            using (new Detail.AutoRelease())
            {
                return Detail.easyar_CADTarget_runtimeID(cdata);
            }
        }
        public override string uid()
        {
            using (var __autorelease = new Detail.AutoRelease())
            {
                IntPtr Return = default(IntPtr);
                Detail.easyar_CADTarget_uid(cdata, out Return);
                return Detail.String_from_c(__autorelease, Return);
            }
        }
        public override string name()
        {
            using (var __autorelease = new Detail.AutoRelease())
            {
                IntPtr Return = default(IntPtr);
                Detail.easyar_CADTarget_name(cdata, out Return);
                return Detail.String_from_c(__autorelease, Return);
            }
        }
        public override void setName(string name)
        {
            using (var __autorelease = new Detail.AutoRelease())
            {
                Detail.easyar_CADTarget_setName(cdata, Detail.String_to_c(__autorelease, name));
            }
        }
        public override string meta()
        {
            using (var __autorelease = new Detail.AutoRelease())
            {
                IntPtr Return = default(IntPtr);
                Detail.easyar_CADTarget_meta(cdata, out Return);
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
                Detail.easyar_CADTarget_setMeta(cdata, Detail.String_to_c(__autorelease, data));
            }
        }
    }
}
