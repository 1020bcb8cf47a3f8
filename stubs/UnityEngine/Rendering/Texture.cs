// Stand-in for UnityEngine.Texture: size, filter and wrap modes, and the sampling that Blit uses.
using System;

namespace UnityEngine
{
    public enum FilterMode
    {
        Point = 0,
        Bilinear = 1,
        Trilinear = 2
    }

    public enum TextureWrapMode
    {
        Repeat = 0,
        Clamp = 1,
        Mirror = 2,
        MirrorOnce = 3
    }

    public abstract class Texture : Object
    {
        internal int texWidth;
        internal int texHeight;

        public virtual int width
        {
            get { return texWidth; }
            set { throw new NotImplementedException("The width of a " + GetType().Name + " cannot be set."); }
        }

        public virtual int height
        {
            get { return texHeight; }
            set { throw new NotImplementedException("The height of a " + GetType().Name + " cannot be set."); }
        }

        public FilterMode filterMode { get; set; } = FilterMode.Bilinear;

        public TextureWrapMode wrapMode { get; set; }

        // The colour of an in-range texel.
        internal abstract Color Texel(int x, int y);

        // Reads a texel, wrapping or clamping out-of-range coordinates by the wrap mode.
        internal Color WrappedTexel(int x, int y)
        {
            return Texel(Wrap(x, texWidth), Wrap(y, texHeight));
        }

        // Samples at normalized coordinates the way a shader does: nearest for Point, else bilinear between texel centres.
        internal Color Sample(float u, float v)
        {
            if (texWidth == 0 || texHeight == 0)
            {
                return Color.clear;
            }
            float x = u * texWidth;
            float y = v * texHeight;
            if (filterMode == FilterMode.Point)
            {
                return WrappedTexel((int)Math.Floor(x), (int)Math.Floor(y));
            }
            x -= 0.5f;
            y -= 0.5f;
            int x0 = (int)Math.Floor(x);
            int y0 = (int)Math.Floor(y);
            float fx = x - x0;
            float fy = y - y0;
            Color bottom = Color.LerpUnclamped(WrappedTexel(x0, y0), WrappedTexel(x0 + 1, y0), fx);
            Color top = Color.LerpUnclamped(WrappedTexel(x0, y0 + 1), WrappedTexel(x0 + 1, y0 + 1), fx);
            return Color.LerpUnclamped(bottom, top, fy);
        }

        internal int Wrap(int c, int size)
        {
            if (c >= 0 && c < size)
            {
                return c;
            }
            switch (wrapMode)
            {
                case TextureWrapMode.Repeat:
                    return ((c % size) + size) % size;
                case TextureWrapMode.Mirror:
                    int m = ((c % (2 * size)) + 2 * size) % (2 * size);
                    return m < size ? m : 2 * size - 1 - m;
                case TextureWrapMode.MirrorOnce:
                    return Math.Min(c < 0 ? -c - 1 : c, size - 1);
                default:
                    return c < 0 ? 0 : size - 1;
            }
        }
    }
}
