/*
 * Managed wrapper over a native pool of buffers, created with a block size and a capacity. It can
 * be queried for those two values and for its current size. tryAcquire asks the native pool for a
 * Buffer and yields Optional<Buffer>.Empty when none is handed out. Every call passes the held
 * handle to a Detail function inside an AutoRelease scope, and Clone relies on the retainer to
 * duplicate the handle.
 */
using System;
namespace easyar
{
public class BufferPool : RefBase
{
    internal BufferPool(IntPtr cdata, Action<IntPtr> deleter, Retainer retainer) : base(cdata, deleter, retainer) {}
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
        return new BufferPool(cdata_out, deleter_, retainer_);
    }
    public new BufferPool Clone()
    {
        return (BufferPool)CloneObject();
    }
    /// <summary>
    /// block_size and capacity go to the native constructor without managed checks. The handle it
    /// returns replaces the zero given to the base.
    /// </summary>
    public BufferPool(int block_size, int capacity) : base(IntPtr.Zero, Detail.easyar_BufferPool__dtor, Detail.easyar_BufferPool__retain)
    {
        using (new Detail.AutoRelease())
        {
            IntPtr ocvarout_;
            Detail.easyar_BufferPool__ctor(block_size, capacity, out ocvarout_);
            cdata_ = ocvarout_;
        }
    }
    public virtual int block_size()
    {
        using (new Detail.AutoRelease())
        {
            var ocret = Detail.easyar_BufferPool_block_size(cdata);
            return ocret;
        }
    }
    public virtual int capacity()
    {
        using (new Detail.AutoRelease())
        {
            var ocret = Detail.easyar_BufferPool_capacity(cdata);
            return ocret;
        }
    }
    public virtual int size()
    {
        using (new Detail.AutoRelease())
        {
            var ocret = Detail.easyar_BufferPool_size(cdata);
            return ocret;
        }
    }
    public virtual Optional<Buffer> tryAcquire()
    {
        using (new Detail.AutoRelease())
        {
            Detail.OptionalOfBuffer ocret = new Detail.OptionalOfBuffer();
            Detail.easyar_BufferPool_tryAcquire(cdata, out ocret);
            // A returned value is wrapped using the Buffer type name; otherwise the result is the
            // empty Optional.
            return Detail.map(ocret, p => p.has_value ? (Optional<Buffer>)Detail.Object_from_c<Buffer>(p.value, Detail.easyar_Buffer__typeName) : Optional<Buffer>.Empty);
        }
    }
}
}
