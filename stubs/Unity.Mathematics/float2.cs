// Stand-in for Unity.Mathematics.float2: a two-component float vector.
using System;
using System.Globalization;

namespace Unity.Mathematics
{
    /// <summary>
    /// Unlike the float2 of Unity.Mathematics, which has arithmetic operators and swizzles, this
    /// one has none.
    /// </summary>
    [Serializable]
    public struct float2 : IEquatable<float2>
    {
        public float x;
        public float y;

        public float2(float x, float y)
        {
            this.x = x;
            this.y = y;
        }

        public bool Equals(float2 rhs)
        {
            return x == rhs.x && y == rhs.y;
        }

        public override bool Equals(object o)
        {
            return o is float2 other && Equals(other);
        }

        public override int GetHashCode()
        {
            return HashCode.Combine(x, y);
        }

        public override string ToString()
        {
            return string.Format(CultureInfo.InvariantCulture, "float2({0}f, {1}f)", x, y);
        }
    }
}
