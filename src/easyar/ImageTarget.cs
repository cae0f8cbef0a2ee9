/*
 * Wraps a native image-target handle as a Target subclass whose cloning asks the retainer for
 * another handle and returns it typed as ImageTarget.
 */
using System;
namespace easyar
{
public class ImageTarget : Target
{
    internal ImageTarget(IntPtr cdata, Action<IntPtr> deleter, Retainer retainer) : base(cdata, deleter, retainer) {}
    protected override object CloneObject()
    {
        IntPtr cdata_out = IntPtr.Zero;
        if (retainer_ != null)
        {
            retainer_(cdata, out cdata_out);
        }
        return new ImageTarget(cdata_out, deleter_, retainer_);
    }
    public new ImageTarget Clone()
    {
        return (ImageTarget)CloneObject();
    }
}
}
