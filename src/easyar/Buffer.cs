/*
 * Wraps a native buffer handle; cloning asks the retainer for a second native reference and wraps
 * it with the same deleter and retainer.
 */
using System;
namespace easyar
{
public class Buffer : RefBase
{
    internal Buffer(IntPtr cdata, Action<IntPtr> deleter, Retainer retainer) : base(cdata, deleter, retainer) {}
    protected override object CloneObject()
    {
        IntPtr cdata_out = IntPtr.Zero;
        if (retainer_ != null)
        {
            retainer_(cdata, out cdata_out);
        }
        return new Buffer(cdata_out, deleter_, retainer_);
    }
    public new Buffer Clone()
    {
        return (Buffer)CloneObject();
    }
}
}
