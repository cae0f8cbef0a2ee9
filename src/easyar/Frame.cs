/*
 * Wraps native frame, filter-result and tracker-result handles in managed classes built on
 * RefBase, each constructed from a pointer, a deleter and a retainer. Every class overrides
 * CloneObject to ask the retainer for a second handle to the same native object and wrap it in a
 * new instance of the same class. A typed Clone hides the base one and casts that result.
 * TargetTrackerResult extends FrameFilterResult with a getter and setter that move a
 * TargetInstance list across the native boundary inside an AutoRelease scope.
 */
using System;
using System.Collections.Generic;
namespace easyar
{
public class InputFrame : RefBase
{
    /// <summary>
    /// Internal, so instances come only from code in this assembly that already holds a native
    /// handle, a deleter and a retainer.
    /// </summary>
    internal InputFrame(IntPtr cdata, Action<IntPtr> deleter, Retainer retainer) : base(cdata, deleter, retainer) {}
    protected override object CloneObject()
    {
        IntPtr cdata_out = IntPtr.Zero;
        // When retainer_ is null the out value is never written, and the clone is built around
        // IntPtr.Zero with the same deleter and retainer.
        if (retainer_ != null)
        {
            retainer_(cdata, out cdata_out);
        }
        return new InputFrame(cdata_out, deleter_, retainer_);
    }
    public new InputFrame Clone()
    {
        return (InputFrame)CloneObject();
    }
}
public class OutputFrame : RefBase
{
    internal OutputFrame(IntPtr cdata, Action<IntPtr> deleter, Retainer retainer) : base(cdata, deleter, retainer) {}
    protected override object CloneObject()
    {
        IntPtr cdata_out = IntPtr.Zero;
        if (retainer_ != null)
        {
            retainer_(cdata, out cdata_out);
        }
        return new OutputFrame(cdata_out, deleter_, retainer_);
    }
    public new OutputFrame Clone()
    {
        return (OutputFrame)CloneObject();
    }
}
public class FrameFilterResult : RefBase
{
    internal FrameFilterResult(IntPtr cdata, Action<IntPtr> deleter, Retainer retainer) : base(cdata, deleter, retainer) {}
    protected override object CloneObject()
    {
        IntPtr cdata_out = IntPtr.Zero;
        if (retainer_ != null)
        {
            retainer_(cdata, out cdata_out);
        }
        return new FrameFilterResult(cdata_out, deleter_, retainer_);
    }
    public new FrameFilterResult Clone()
    {
        return (FrameFilterResult)CloneObject();
    }
}
public class TargetTrackerResult : FrameFilterResult
{
    internal TargetTrackerResult(IntPtr cdata, Action<IntPtr> deleter, Retainer retainer) : base(cdata, deleter, retainer) {}
    protected override object CloneObject()
    {
        IntPtr cdata_out = IntPtr.Zero;
        if (retainer_ != null)
        {
            retainer_(cdata, out cdata_out);
        }
        return new TargetTrackerResult(cdata_out, deleter_, retainer_);
    }
    /// <summary>
    /// FrameFilterResult.Clone also works on a TargetTrackerResult: CloneObject dispatches here,
    /// and the TargetTrackerResult it builds passes the base class's cast.
    /// </summary>
    public new TargetTrackerResult Clone()
    {
        return (TargetTrackerResult)CloneObject();
    }
    public virtual List<TargetInstance> targetInstances()
    {
        using (var ar = new Detail.AutoRelease())
        {
            IntPtr ocret = IntPtr.Zero;
            // The native call fills ocret, and the list is built from it before ar is disposed at
            // the end of the using block, which happens even if conversion throws.
            Detail.easyar_TargetTrackerResult_targetInstances(cdata, out ocret);
            return Detail.ListOfTargetInstance_from_c(ar, ocret);
        }
    }
    public virtual void setTargetInstances(List<TargetInstance> instances)
    {
        using (var ar = new Detail.AutoRelease())
        {
            // The list is converted with ar inside the scope, so the converted value lives until
            // the native setter returns.
            Detail.easyar_TargetTrackerResult_setTargetInstances(cdata, Detail.ListOfTargetInstance_to_c(ar, instances));
        }
    }
}
}
