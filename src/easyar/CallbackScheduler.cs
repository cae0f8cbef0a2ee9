/*
 * Wraps native callback schedulers as RefBase objects. Both classes clone by asking the retainer,
 * when one is set, for a second native handle, then wrap it in the same derived type so Clone
 * keeps the static type. getDefault fetches the native default immediate scheduler and passes it
 * to Object_from_c, which picks the constructor registered for the type name the native object
 * reports.
 */
using System;
namespace easyar
{
public class CallbackScheduler : RefBase
{
    internal CallbackScheduler(IntPtr cdata, Action<IntPtr> deleter, Retainer retainer) : base(cdata, deleter, retainer) {}
    protected override object CloneObject()
    {
        // With no retainer, cdata_out stays IntPtr.Zero and the clone wraps a zero handle.
        IntPtr cdata_out = IntPtr.Zero;
        if (retainer_ != null)
        {
            retainer_(cdata, out cdata_out);
        }
        return new CallbackScheduler(cdata_out, deleter_, retainer_);
    }
    public new CallbackScheduler Clone()
    {
        return (CallbackScheduler)CloneObject();
    }
}
public class ImmediateCallbackScheduler : CallbackScheduler
{
    internal ImmediateCallbackScheduler(IntPtr cdata, Action<IntPtr> deleter, Retainer retainer) : base(cdata, deleter, retainer) {}
    protected override object CloneObject()
    {
        IntPtr cdata_out = IntPtr.Zero;
        if (retainer_ != null)
        {
            retainer_(cdata, out cdata_out);
        }
        return new ImmediateCallbackScheduler(cdata_out, deleter_, retainer_);
    }
    public new ImmediateCallbackScheduler Clone()
    {
        return (ImmediateCallbackScheduler)CloneObject();
    }
    public static ImmediateCallbackScheduler getDefault()
    {
        using (new Detail.AutoRelease())
        {
            IntPtr ocret = IntPtr.Zero;
            Detail.easyar_ImmediateCallbackScheduler_getDefault(out ocret);
            return Detail.Object_from_c<ImmediateCallbackScheduler>(ocret, Detail.easyar_ImmediateCallbackScheduler__typeName);
        }
    }
}
}
