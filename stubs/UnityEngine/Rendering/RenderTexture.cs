// Stand-in for UnityEngine.RenderTexture: real pixels (kept at the precision of the format), the active target, create and release.
using System;

namespace UnityEngine
{
    public enum RenderTextureFormat
    {
        ARGB32 = 0,
        Default = 7,
        DefaultHDR = 9
    }

    public class RenderTexture : Texture
    {
        private static RenderTexture activeTexture;

        private Color[] pixels;
        private bool created;

        public RenderTexture(int width, int height, int depth) : this(width, height, depth, RenderTextureFormat.Default)
        {
        }

        public RenderTexture(int width, int height, int depth, RenderTextureFormat format)
        {
            texWidth = width;
            texHeight = height;
            this.format = format;
            wrapMode = TextureWrapMode.Clamp;
        }

        // Setting a texture active creates it, as using it would.
        public static RenderTexture active
        {
            get { return activeTexture ? activeTexture : null; }
            set
            {
                activeTexture = value;
                if (value)
                {
                    value.Create();
                }
            }
        }

        public override int width
        {
            get { return texWidth; }
            set
            {
                if (created)
                {
                    Debug.LogError("Setting width of already created render texture is not supported!");
                    return;
                }
                texWidth = value;
            }
        }

        public override int height
        {
            get { return texHeight; }
            set
            {
                if (created)
                {
                    Debug.LogError("Setting height of already created render texture is not supported!");
                    return;
                }
                texHeight = value;
            }
        }

        private readonly RenderTextureFormat format;

        public bool enableRandomWrite { get; set; }

        public bool Create()
        {
            created = true;
            if (pixels == null || pixels.Length != texWidth * texHeight)
            {
                pixels = new Color[texWidth * texHeight];
            }
            return true;
        }

        public bool IsCreated()
        {
            return created;
        }

        // Frees the pixels; the texture is created again, cleared, when next used.
        public void Release()
        {
            created = false;
            pixels = null;
        }

        // The pixels, bottom row first; using the texture creates it.
        internal Color[] Pixels
        {
            get
            {
                if (!created || pixels == null)
                {
                    Create();
                }
                return pixels;
            }
        }

        internal override Color Texel(int x, int y)
        {
            return Pixels[y * texWidth + x];
        }

        internal void SetTexel(int index, Color color)
        {
            Pixels[index] = Quantize(color);
        }

        // Takes same-sized pixels (bottom row first); exact8Bit says they already hold 8-bit values.
        internal void CopyFrom(Color[] source, bool exact8Bit)
        {
            Color[] target = Pixels;
            if (exact8Bit && format != RenderTextureFormat.DefaultHDR)
            {
                Array.Copy(source, target, target.Length);
                return;
            }
            for (int i = 0; i < target.Length; i++)
            {
                target[i] = Quantize(source[i]);
            }
        }

        internal bool IsHdr
        {
            get { return format == RenderTextureFormat.DefaultHDR; }
        }

        internal void Fill(Color color)
        {
            Array.Fill(Pixels, Quantize(color));
        }

        // Rounds a colour to what the format can hold: 8 bits a channel, or half floats for HDR.
        internal Color Quantize(Color c)
        {
            if (format == RenderTextureFormat.DefaultHDR)
            {
                return new Color((float)(Half)c.r, (float)(Half)c.g, (float)(Half)c.b, (float)(Half)c.a);
            }
            return (Color)(Color32)c;
        }
    }
}
