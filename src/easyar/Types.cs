/*
 * Defines value types for vectors, a 4x4 matrix and block coordinates, each with sequential layout
 * so its fields sit in declared order. It also defines a generic Optional<T> that records whether
 * a value is present.
 */
using System;
using System.Runtime.InteropServices;

namespace easyar
{
    [StructLayout(LayoutKind.Sequential)]
    public struct Vec2I
    {
        public int x;
        public int y;

        public Vec2I(int x, int y)
        {
            this.x = x;
            this.y = y;
        }
    }

    [StructLayout(LayoutKind.Sequential)]
    public struct Vec2F
    {
        public float x;
        public float y;

        public Vec2F(float x, float y)
        {
            this.x = x;
            this.y = y;
        }
    }

    [StructLayout(LayoutKind.Sequential)]
    public struct Vec3F
    {
        public float x;
        public float y;
        public float z;

        public Vec3F(float x, float y, float z)
        {
            this.x = x;
            this.y = y;
            this.z = z;
        }
    }

    /// <summary>
    /// Row-major 4x4 matrix: mRC is row R, column C; the translation is m03, m13, m23.
    /// </summary>
    [StructLayout(LayoutKind.Sequential)]
    public struct Matrix44F
    {
        /// <summary>
        /// Sixteen floats in row order make a 64-byte struct in which m10 follows m03 directly in
        /// memory.
        /// </summary>
        public float m00, m01, m02, m03;
        public float m10, m11, m12, m13;
        public float m20, m21, m22, m23;
        public float m30, m31, m32, m33;

        public Matrix44F(float m00, float m01, float m02, float m03,
                         float m10, float m11, float m12, float m13,
                         float m20, float m21, float m22, float m23,
                         float m30, float m31, float m32, float m33)
        {
            this.m00 = m00; this.m01 = m01; this.m02 = m02; this.m03 = m03;
            this.m10 = m10; this.m11 = m11; this.m12 = m12; this.m13 = m13;
            this.m20 = m20; this.m21 = m21; this.m22 = m22; this.m23 = m23;
            this.m30 = m30; this.m31 = m31; this.m32 = m32; this.m33 = m33;
        }
    }

    [StructLayout(LayoutKind.Sequential)]
    public struct BlockInfo
    {
        public int x;
        public int y;
        public int z;

        public BlockInfo(int x, int y, int z)
        {
            this.x = x;
            this.y = y;
            this.z = z;
        }
    }

    /// <summary>
    /// A value that may be absent. Empty has OptionalTag.None; a value converts to Some implicitly.
    /// </summary>
    public struct Optional<T>
    {
        /// <summary>
        /// Empty and default(Optional&lt;T&gt;) are the same value: tag holds OptionalTag's default
        /// and value holds default(T).
        /// </summary>
        private OptionalTag tag;
        private T value;

        public static Optional<T> Empty
        {
            get { return new Optional<T>(); }
        }

        public bool OnSome
        {
            // Only the implicit conversion sets tag to Some in this struct.
            get { return tag == OptionalTag.Some; }
        }

        public T Value
        {
            get
            {
                // Reading Value without checking OnSome first throws, for example on
                // Optional<int>.Empty.
                if (tag != OptionalTag.Some) { throw new InvalidOperationException("Optional is empty"); }
                return value;
            }
        }

        /// <summary>
        /// Any T converts to Some, including null for reference types: Optional&lt;string&gt; o =
        /// (string)null gives OnSome true and Value null.
        /// </summary>
        public static implicit operator Optional<T>(T value)
        {
            return new Optional<T> { tag = OptionalTag.Some, value = value };
        }
    }
}
