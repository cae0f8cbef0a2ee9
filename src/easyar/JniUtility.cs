/*
 * Static helpers that turn a raw pointer into a Buffer. They convert the managed deleter Action
 * into a native functor and wrap the returned handle using the Buffer type name.
 */
using System;
using UnityEngine;
namespace easyar
{
public class JniUtility
{
    /// <summary>
    /// readOnly is forwarded with the pointer; wrapBuffer takes no such flag.
    /// </summary>
    public static Buffer wrapByteArray(IntPtr bytes, bool readOnly, Action deleter)
    {
        using (new Detail.AutoRelease())
        {
            IntPtr ocret = IntPtr.Zero;
            Detail.easyar_JniUtility_wrapByteArray(bytes, readOnly, Detail.FunctorOfVoid_to_c(deleter), out ocret);
            return Detail.Object_from_c<Buffer>(ocret, Detail.easyar_Buffer__typeName);
        }
    }
    public static Buffer wrapBuffer(IntPtr directBuffer, Action deleter)
    {
        using (new Detail.AutoRelease())
        {
            IntPtr ocret = IntPtr.Zero;
            Detail.easyar_JniUtility_wrapBuffer(directBuffer, Detail.FunctorOfVoid_to_c(deleter), out ocret);
            return Detail.Object_from_c<Buffer>(ocret, Detail.easyar_Buffer__typeName);
        }
    }
}
}
