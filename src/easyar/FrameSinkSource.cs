/*
 * Holds two wrappers for native handles, FeedbackFrameSink and OutputFrameSource, which add
 * nothing to RefBase except cloning. CloneObject obtains a new handle from the retainer and wraps
 * it in the same type. The hiding Clone then casts it back, so callers get the derived type
 * without a cast of their own.
 */
using System;
namespace easyar
{
public class FeedbackFrameSink : RefBase
{
    internal FeedbackFrameSink(IntPtr cdata, Action<IntPtr> deleter, Retainer retainer) : base(cdata, deleter, retainer) {}
    protected override object CloneObject()
    {
        IntPtr cdata_out = IntPtr.Zero;
        if (retainer_ != null)
        {
            retainer_(cdata, out cdata_out);
        }
        return new FeedbackFrameSink(cdata_out, deleter_, retainer_);
    }
    public new FeedbackFrameSink Clone()
    {
        return (FeedbackFrameSink)CloneObject();
    }
}
public class OutputFrameSource : RefBase
{
    internal OutputFrameSource(IntPtr cdata, Action<IntPtr> deleter, Retainer retainer) : base(cdata, deleter, retainer) {}
    protected override object CloneObject()
    {
        IntPtr cdata_out = IntPtr.Zero;
        if (retainer_ != null)
        {
            retainer_(cdata, out cdata_out);
        }
        return new OutputFrameSource(cdata_out, deleter_, retainer_);
    }
    public new OutputFrameSource Clone()
    {
        return (OutputFrameSource)CloneObject();
    }
}
}
