/*
 * Wraps native target and target-instance handles. Target reads an integer runtime ID plus uid,
 * name and meta strings through native calls, and writes name and meta back. Each string crosses
 * the boundary through Detail helpers inside an AutoRelease scope that is disposed when the call
 * finishes. TargetInstance adds only typed cloning.
 */
using System;
namespace easyar
{
public class Target : RefBase
{
    internal Target(IntPtr cdata, Action<IntPtr> deleter, Retainer retainer) : base(cdata, deleter, retainer) {}
    protected override object CloneObject()
    {
        IntPtr cdata_out = IntPtr.Zero;
        if (retainer_ != null)
        {
            retainer_(cdata, out cdata_out);
        }
        return new Target(cdata_out, deleter_, retainer_);
    }
    public new Target Clone()
    {
        return (Target)CloneObject();
    }
    public virtual int runtimeID()
    {
        // Nothing needs converting here, but a scope is still opened and disposed around the call,
        // as in the other accessors.
        using (new Detail.AutoRelease())
        {
            var ocret = Detail.easyar_Target_runtimeID(cdata);
            return ocret;
        }
    }
    public virtual string uid()
    {
        using (var ar = new Detail.AutoRelease())
        {
            IntPtr ocret = IntPtr.Zero;
            // The native call writes a string handle to ocret, and String_from_c turns it into a
            // managed string before ar is disposed.
            Detail.easyar_Target_uid(cdata, out ocret);
            return Detail.String_from_c(ar, ocret);
        }
    }
    public virtual string name()
    {
        using (var ar = new Detail.AutoRelease())
        {
            IntPtr ocret = IntPtr.Zero;
            Detail.easyar_Target_name(cdata, out ocret);
            return Detail.String_from_c(ar, ocret);
        }
    }
    public virtual void setName(string name)
    {
        using (var ar = new Detail.AutoRelease())
        {
            // The managed string is converted with ar inside the scope, so the converted value
            // lasts until the native setter has returned.
            Detail.easyar_Target_setName(cdata, Detail.String_to_c(ar, name));
        }
    }
    public virtual string meta()
    {
        using (var ar = new Detail.AutoRelease())
        {
            IntPtr ocret = IntPtr.Zero;
            Detail.easyar_Target_meta(cdata, out ocret);
            return Detail.String_from_c(ar, ocret);
        }
    }
    public virtual void setMeta(string data)
    {
        using (var ar = new Detail.AutoRelease())
        {
            Detail.easyar_Target_setMeta(cdata, Detail.String_to_c(ar, data));
        }
    }
}
public class TargetInstance : RefBase
{
    internal TargetInstance(IntPtr cdata, Action<IntPtr> deleter, Retainer retainer) : base(cdata, deleter, retainer) {}
    protected override object CloneObject()
    {
        IntPtr cdata_out = IntPtr.Zero;
        if (retainer_ != null)
        {
            retainer_(cdata, out cdata_out);
        }
        return new TargetInstance(cdata_out, deleter_, retainer_);
    }
    public new TargetInstance Clone()
    {
        return (TargetInstance)CloneObject();
    }
}
}
