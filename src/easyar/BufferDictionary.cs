/*
 * Managed wrapper over a native dictionary that maps string paths to Buffer objects. Each call
 * forwards the held handle cdata to a Detail native function inside an AutoRelease scope. The
 * parameterless constructor creates the native object. Clone gets a second handle through the
 * retainer supplied at construction. tryGet returns Optional<Buffer>, which is empty when the
 * native side reports no value.
 */
using System;
namespace easyar
{
public class BufferDictionary : RefBase
{
    internal BufferDictionary(IntPtr cdata, Action<IntPtr> deleter, Retainer retainer) : base(cdata, deleter, retainer) {}
    /// <summary>
    /// Asks the retainer for a second handle to the same native object. With no retainer, cdata_out
    /// stays IntPtr.Zero and the clone wraps a zero handle.
    /// </summary>
    protected override object CloneObject()
    {
        IntPtr cdata_out = IntPtr.Zero;
        if (retainer_ != null)
        {
            retainer_(cdata, out cdata_out);
        }
        return new BufferDictionary(cdata_out, deleter_, retainer_);
    }
    public new BufferDictionary Clone()
    {
        return (BufferDictionary)CloneObject();
    }
    /// <summary>
    /// The base class first receives IntPtr.Zero along with the destructor and retain functions.
    /// The real handle from the native constructor is stored into cdata_ afterwards.
    /// </summary>
    public BufferDictionary() : base(IntPtr.Zero, Detail.easyar_BufferDictionary__dtor, Detail.easyar_BufferDictionary__retain)
    {
        using (new Detail.AutoRelease())
        {
            IntPtr ocvarout_;
            Detail.easyar_BufferDictionary__ctor(out ocvarout_);
            cdata_ = ocvarout_;
        }
    }
    public virtual int count()
    {
        using (new Detail.AutoRelease())
        {
            var ocret = Detail.easyar_BufferDictionary_count(cdata);
            return ocret;
        }
    }
    /// <summary>
    /// The path is converted against _pool, which is disposed when the block exits, so the
    /// converted string is used only for this single native call.
    /// </summary>
    public virtual bool contains(string path)
    {
        using (var _pool = new Detail.AutoRelease())
        {
            var ocret = Detail.easyar_BufferDictionary_contains(cdata, Detail.String_to_c(_pool, path));
            return ocret;
        }
    }
    public virtual Optional<Buffer> tryGet(string path)
    {
        using (var _pool = new Detail.AutoRelease())
        {
            Detail.OptionalOfBuffer ocret = new Detail.OptionalOfBuffer();
            Detail.easyar_BufferDictionary_tryGet(cdata, Detail.String_to_c(_pool, path), out ocret);
            // has_value chooses between two results: p.value wrapped as a Buffer through its
            // native type name, or Optional<Buffer>.Empty.
            return Detail.map(ocret, p => p.has_value ? (Optional<Buffer>)Detail.Object_from_c<Buffer>(p.value, Detail.easyar_Buffer__typeName) : Optional<Buffer>.Empty);
        }
    }
    /// <summary>
    /// buffer.cdata is read on the managed side, so a null buffer throws NullReferenceException
    /// before native code is reached.
    /// </summary>
    public virtual void set(string path, Buffer buffer)
    {
        using (var _pool = new Detail.AutoRelease())
        {
            Detail.easyar_BufferDictionary_set(cdata, Detail.String_to_c(_pool, path), buffer.cdata);
        }
    }
    /// <summary>
    /// Returns the native bool unchanged; no managed state is touched.
    /// </summary>
    public virtual bool remove(string path)
    {
        using (var _pool = new Detail.AutoRelease())
        {
            var ocret = Detail.easyar_BufferDictionary_remove(cdata, Detail.String_to_c(_pool, path));
            return ocret;
        }
    }
    public virtual void clear()
    {
        using (new Detail.AutoRelease())
        {
            Detail.easyar_BufferDictionary_clear(cdata);
        }
    }
}
}
