/*
 * Managed wrapper over a native image made of a Buffer plus a pixel format, width and height, all
 * fixed at construction and read back through getters. buffer() wraps the handle returned by
 * native code through Object_from_c, and empty() reports the result of the native check. Calls
 * pass the held handle to Detail functions inside an AutoRelease scope, and Clone duplicates the
 * handle through the retainer.
 */
using System;
namespace easyar
{
public class Image : RefBase
{
    internal Image(IntPtr cdata, Action<IntPtr> deleter, Retainer retainer) : base(cdata, deleter, retainer) {}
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
        return new Image(cdata_out, deleter_, retainer_);
    }
    public new Image Clone()
    {
        return (Image)CloneObject();
    }
    /// <summary>
    /// buffer.cdata is read first, so a null buffer throws before native code runs. Format, width
    /// and height are not checked here.
    /// </summary>
    public Image(Buffer buffer, PixelFormat format, int width, int height) : base(IntPtr.Zero, Detail.easyar_Image__dtor, Detail.easyar_Image__retain)
    {
        using (new Detail.AutoRelease())
        {
            IntPtr ocvarout_;
            Detail.easyar_Image__ctor(buffer.cdata, format, width, height, out ocvarout_);
            cdata_ = ocvarout_;
        }
    }
    public virtual Buffer buffer()
    {
        using (new Detail.AutoRelease())
        {
            IntPtr ocret = IntPtr.Zero;
            Detail.easyar_Image_buffer(cdata, out ocret);
            return Detail.Object_from_c<Buffer>(ocret, Detail.easyar_Buffer__typeName);
        }
    }
    public virtual PixelFormat format()
    {
        using (new Detail.AutoRelease())
        {
            var ocret = Detail.easyar_Image_format(cdata);
            return ocret;
        }
    }
    public virtual int width()
    {
        using (new Detail.AutoRelease())
        {
            var ocret = Detail.easyar_Image_width(cdata);
            return ocret;
        }
    }
    public virtual int height()
    {
        using (new Detail.AutoRelease())
        {
            var ocret = Detail.easyar_Image_height(cdata);
            return ocret;
        }
    }
    public virtual bool empty()
    {
        using (new Detail.AutoRelease())
        {
            var ocret = Detail.easyar_Image_empty(cdata);
            return ocret;
        }
    }
}
}
