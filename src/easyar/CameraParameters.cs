/*
 * Managed wrapper over native camera parameters: image size, focal length, principal point, device
 * type and camera orientation. These are fixed at construction and read back through getters.
 * Beyond the stored values, it forwards viewport aspect ratio, screen rotation and flip flags to
 * native routines. Those routines derive image orientation, horizontal flip, projection matrices,
 * and mappings between screen and image coordinates. Each call passes the held handle into a
 * Detail function inside an AutoRelease scope, and Clone depends on the retainer for a second
 * handle.
 */
using System;
namespace easyar
{
public class CameraParameters : RefBase
{
    internal CameraParameters(IntPtr cdata, Action<IntPtr> deleter, Retainer retainer) : base(cdata, deleter, retainer) {}
    /// <summary>
    /// Without a retainer, cdata_out stays IntPtr.Zero and the clone wraps a zero handle.
    /// </summary>
    protected override object CloneObject()
    {
        IntPtr cdata_out = IntPtr.Zero;
        if (retainer_ != null)
        {
            retainer_(cdata, out cdata_out);
        }
        return new CameraParameters(cdata_out, deleter_, retainer_);
    }
    public new CameraParameters Clone()
    {
        return (CameraParameters)CloneObject();
    }
    /// <summary>
    /// All five values go to the native constructor. Its handle is stored after the base has been
    /// given IntPtr.Zero.
    /// </summary>
    public CameraParameters(Vec2I size, Vec2F focalLength, Vec2F principalPoint, CameraDeviceType cameraDeviceType, int cameraOrientation) : base(IntPtr.Zero, Detail.easyar_CameraParameters__dtor, Detail.easyar_CameraParameters__retain)
    {
        using (new Detail.AutoRelease())
        {
            IntPtr ocvarout_;
            Detail.easyar_CameraParameters__ctor(size, focalLength, principalPoint, cameraDeviceType, cameraOrientation, out ocvarout_);
            cdata_ = ocvarout_;
        }
    }
    public virtual Vec2I size()
    {
        using (new Detail.AutoRelease())
        {
            var ocret = Detail.easyar_CameraParameters_size(cdata);
            return ocret;
        }
    }
    public virtual Vec2F focalLength()
    {
        using (new Detail.AutoRelease())
        {
            var ocret = Detail.easyar_CameraParameters_focalLength(cdata);
            return ocret;
        }
    }
    public virtual Vec2F principalPoint()
    {
        using (new Detail.AutoRelease())
        {
            var ocret = Detail.easyar_CameraParameters_principalPoint(cdata);
            return ocret;
        }
    }
    public virtual CameraDeviceType cameraDeviceType()
    {
        using (new Detail.AutoRelease())
        {
            var ocret = Detail.easyar_CameraParameters_cameraDeviceType(cdata);
            return ocret;
        }
    }
    public virtual int cameraOrientation()
    {
        using (new Detail.AutoRelease())
        {
            var ocret = Detail.easyar_CameraParameters_cameraOrientation(cdata);
            return ocret;
        }
    }
    /// <summary>
    /// Static factory with no focal length or principal point parameters, so those values come from
    /// the native side. The returned pointer is wrapped through Object_from_c with the
    /// CameraParameters type name.
    /// </summary>
    public static CameraParameters createWithDefaultIntrinsics(Vec2I size, CameraDeviceType cameraDeviceType, int cameraOrientation)
    {
        using (new Detail.AutoRelease())
        {
            IntPtr ocret = IntPtr.Zero;
            Detail.easyar_CameraParameters_createWithDefaultIntrinsics(size, cameraDeviceType, cameraOrientation, out ocret);
            return Detail.Object_from_c<CameraParameters>(ocret, Detail.easyar_CameraParameters__typeName);
        }
    }
    /// <summary>
    /// Only screenRotation is passed in; everything else the native routine uses comes from this
    /// instance's handle.
    /// </summary>
    public virtual int imageOrientation(int screenRotation)
    {
        using (new Detail.AutoRelease())
        {
            var ocret = Detail.easyar_CameraParameters_imageOrientation(cdata, screenRotation);
            return ocret;
        }
    }
    /// <summary>
    /// The manual flip flag goes to native code together with the handle, and the result comes back
    /// as a bool.
    /// </summary>
    public virtual bool imageHorizontalFlip(bool manualHorizontalFlip)
    {
        using (new Detail.AutoRelease())
        {
            var ocret = Detail.easyar_CameraParameters_imageHorizontalFlip(cdata, manualHorizontalFlip);
            return ocret;
        }
    }
    /// <summary>
    /// Near and far planes are passed alongside the viewport, rotation and flip inputs; the 4x4
    /// result is returned by value as Matrix44F.
    /// </summary>
    public virtual Matrix44F projection(float nearPlane, float farPlane, float viewportAspectRatio, int screenRotation, bool combiningFlip, bool manualHorizontalFlip)
    {
        using (new Detail.AutoRelease())
        {
            var ocret = Detail.easyar_CameraParameters_projection(cdata, nearPlane, farPlane, viewportAspectRatio, screenRotation, combiningFlip, manualHorizontalFlip);
            return ocret;
        }
    }
    /// <summary>
    /// Takes the same viewport, rotation and flip inputs as projection, but no near or far plane.
    /// </summary>
    public virtual Matrix44F imageProjection(float viewportAspectRatio, int screenRotation, bool combiningFlip, bool manualHorizontalFlip)
    {
        using (new Detail.AutoRelease())
        {
            var ocret = Detail.easyar_CameraParameters_imageProjection(cdata, viewportAspectRatio, screenRotation, combiningFlip, manualHorizontalFlip);
            return ocret;
        }
    }
    /// <summary>
    /// Takes the same viewport, rotation and flip arguments as the projection methods, plus one
    /// point in image space.
    /// </summary>
    public virtual Vec2F screenCoordinatesFromImageCoordinates(float viewportAspectRatio, int screenRotation, bool combiningFlip, bool manualHorizontalFlip, Vec2F imageCoordinates)
    {
        using (new Detail.AutoRelease())
        {
            var ocret = Detail.easyar_CameraParameters_screenCoordinatesFromImageCoordinates(cdata, viewportAspectRatio, screenRotation, combiningFlip, manualHorizontalFlip, imageCoordinates);
            return ocret;
        }
    }
    /// <summary>
    /// Takes the same viewport, rotation and flip arguments as the projection methods, plus one
    /// point in screen space.
    /// </summary>
    public virtual Vec2F imageCoordinatesFromScreenCoordinates(float viewportAspectRatio, int screenRotation, bool combiningFlip, bool manualHorizontalFlip, Vec2F screenCoordinates)
    {
        using (new Detail.AutoRelease())
        {
            var ocret = Detail.easyar_CameraParameters_imageCoordinatesFromScreenCoordinates(cdata, viewportAspectRatio, screenRotation, combiningFlip, manualHorizontalFlip, screenCoordinates);
            return ocret;
        }
    }
    /// <summary>
    /// other.cdata is read first, so a null other throws NullReferenceException. The comparison
    /// itself runs in native code, not as a managed reference check.
    /// </summary>
    public virtual bool equalsTo(CameraParameters other)
    {
        using (new Detail.AutoRelease())
        {
            var ocret = Detail.easyar_CameraParameters_equalsTo(cdata, other.cdata);
            return ocret;
        }
    }
}
}
