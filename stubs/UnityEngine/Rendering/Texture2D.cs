// Stand-in for UnityEngine.Texture2D: real pixels stored in the bytes of the texture's format.
using System;
using System.Runtime.CompilerServices;
using Unity.Collections;

namespace UnityEngine
{
    public enum TextureFormat
    {
        RGB24 = 3,
        RGBA32 = 4,
        ARGB32 = 5
    }

    public class Texture2D : Texture
    {
        private static Texture2D white;

        private readonly TextureFormat textureFormat;
        private readonly int bytesPerPixel;
        private NativeBuffer data;

        public Texture2D(int width, int height) : this(width, height, TextureFormat.RGBA32, true)
        {
        }

        /// <summary>
        /// The mipChain argument is ignored and the texture has only mip level 0 in this stub,
        /// unlike Unity, which builds a full mip chain when it is true; mip levels other than 0
        /// throw in GetPixelData and SetPixelData.
        /// </summary>
        public Texture2D(int width, int height, TextureFormat textureFormat, bool mipChain)
        {
            if (width < 0 || height < 0)
            {
                throw new UnityException("Failed to create texture because of invalid parameters.");
            }
            this.textureFormat = textureFormat;
            bytesPerPixel = BytesPerPixel(textureFormat);
            texWidth = width;
            texHeight = height;
            data = new NativeBuffer(width * height * bytesPerPixel);
        }

        // Used by Instantiate: a copy of the pixels and settings.
        private Texture2D(Texture2D source)
        {
            textureFormat = source.textureFormat;
            bytesPerPixel = source.bytesPerPixel;
            texWidth = source.texWidth;
            texHeight = source.texHeight;
            filterMode = source.filterMode;
            wrapMode = source.wrapMode;
            data = new NativeBuffer((byte[])source.data.bytes.Clone());
        }

        public static Texture2D whiteTexture
        {
            get
            {
                if (white == null)
                {
                    white = new Texture2D(4, 4, TextureFormat.RGBA32, false);
                    white.name = "UnityWhite";
                    white.data.bytes.AsSpan().Fill(255);
                }
                return white;
            }
        }

        public TextureFormat format
        {
            get { return textureFormat; }
        }

        public bool isReadable
        {
            get { return true; }
        }

        public Color GetPixel(int x, int y)
        {
            return WrappedTexel(x, y);
        }

        public void SetPixel(int x, int y, Color color)
        {
            if (texWidth == 0 || texHeight == 0)
            {
                return;
            }
            Write(Wrap(y, texHeight) * texWidth + Wrap(x, texWidth), color);
        }

        public void SetPixels(Color[] colors)
        {
            CheckArrayLength(colors);
            int count = texWidth * texHeight;
            for (int i = 0; i < count; i++)
            {
                Write(i, colors[i]);
            }
        }

        public Color32[] GetPixels32()
        {
            Color32[] colors = new Color32[texWidth * texHeight];
            for (int i = 0; i < colors.Length; i++)
            {
                colors[i] = Read32(i);
            }
            return colors;
        }

        public void SetPixels32(Color32[] colors)
        {
            CheckArrayLength(colors);
            int count = texWidth * texHeight;
            for (int i = 0; i < count; i++)
            {
                Write32(i, colors[i]);
            }
        }

        // A view of the texture's own memory: writes through it change the texture.
        public NativeArray<T> GetPixelData<T>(int mipLevel) where T : struct
        {
            CheckMipLevel(mipLevel);
            int size = Unsafe.SizeOf<T>();
            int bytes = data.bytes.Length;
            if (bytes % size != 0)
            {
                throw new UnityException("Texture2D.GetPixelData: the size of " + typeof(T).Name + " (" + size
                    + " bytes) does not divide the mip level's " + bytes + " bytes (format " + textureFormat + ").");
            }
            return NativeArray<T>.View(data, 0, bytes / size);
        }

        public void SetPixelData<T>(NativeArray<T> data, int mipLevel, int sourceDataStartIndex = 0) where T : struct
        {
            CheckMipLevel(mipLevel);
            byte[] target = this.data.bytes;
            int size = Unsafe.SizeOf<T>();
            if (sourceDataStartIndex < 0 || (long)(data.Length - sourceDataStartIndex) * size < target.Length)
            {
                throw new ArgumentException("Texture2D.SetPixelData: the data holds fewer bytes than the mip level's " + target.Length + ".");
            }
            System.Runtime.InteropServices.MemoryMarshal.AsBytes(data.AsSpan().Slice(sourceDataStartIndex))
                .Slice(0, target.Length).CopyTo(target);
        }

        // Pixels live in CPU memory only, so there is nothing to upload.
        public void Apply()
        {
        }

        // Copies the rectangle of RenderTexture.active (bottom-left origin) to (destX, destY); with no active
        // render texture it would read the screen, where nothing is drawn, so the texture is left as it is.
        public void ReadPixels(Rect source, int destX, int destY, bool recalculateMipMaps = true)
        {
            RenderTexture rt = RenderTexture.active;
            if (rt == null)
            {
                return;
            }
            int sx = (int)source.x;
            int sy = (int)source.y;
            int w = (int)source.width;
            int h = (int)source.height;
            if (sx < 0 || sy < 0 || sx + w > rt.width || sy + h > rt.height)
            {
                Debug.LogError("Trying to read pixel out of bounds");
            }
            if (sx == 0 && sy == 0 && destX == 0 && destY == 0 && w == rt.width && h == rt.height && w == texWidth && h == texHeight)
            {
                EncodeAll(rt.Pixels);
                return;
            }
            for (int y = 0; y < h; y++)
            {
                int ry = sy + y;
                int ty = destY + y;
                if (ry < 0 || ry >= rt.height || ty < 0 || ty >= texHeight)
                {
                    continue;
                }
                for (int x = 0; x < w; x++)
                {
                    int rx = sx + x;
                    int tx = destX + x;
                    if (rx < 0 || rx >= rt.width || tx < 0 || tx >= texWidth)
                    {
                        continue;
                    }
                    Write(ty * texWidth + tx, rt.Texel(rx, ry));
                }
            }
        }

        internal override Color Texel(int x, int y)
        {
            return Read(y * texWidth + x);
        }

        private Color Read(int index)
        {
            return Read32(index);
        }

        // Writes every pixel from colours laid out like the texture (bottom row first).
        private void EncodeAll(Color[] colors)
        {
            byte[] b = data.bytes;
            int count = texWidth * texHeight;
            if (textureFormat == TextureFormat.RGB24)
            {
                for (int p = 0, i = 0; p < count; p++, i += 3)
                {
                    Color c = colors[p];
                    b[i] = ToByte(c.r);
                    b[i + 1] = ToByte(c.g);
                    b[i + 2] = ToByte(c.b);
                }
            }
            else if (textureFormat == TextureFormat.ARGB32)
            {
                for (int p = 0, i = 0; p < count; p++, i += 4)
                {
                    Color c = colors[p];
                    b[i] = ToByte(c.a);
                    b[i + 1] = ToByte(c.r);
                    b[i + 2] = ToByte(c.g);
                    b[i + 3] = ToByte(c.b);
                }
            }
            else
            {
                for (int p = 0, i = 0; p < count; p++, i += 4)
                {
                    Color c = colors[p];
                    b[i] = ToByte(c.r);
                    b[i + 1] = ToByte(c.g);
                    b[i + 2] = ToByte(c.b);
                    b[i + 3] = ToByte(c.a);
                }
            }
        }

        // Reads every pixel into colours laid out like the texture (bottom row first).
        internal void DecodeAll(Color[] colors)
        {
            float[] f = ByteToFloat;
            byte[] b = data.bytes;
            int count = texWidth * texHeight;
            if (textureFormat == TextureFormat.RGB24)
            {
                for (int p = 0, i = 0; p < count; p++, i += 3)
                {
                    colors[p] = new Color(f[b[i]], f[b[i + 1]], f[b[i + 2]], 1f);
                }
            }
            else if (textureFormat == TextureFormat.ARGB32)
            {
                for (int p = 0, i = 0; p < count; p++, i += 4)
                {
                    colors[p] = new Color(f[b[i + 1]], f[b[i + 2]], f[b[i + 3]], f[b[i]]);
                }
            }
            else
            {
                for (int p = 0, i = 0; p < count; p++, i += 4)
                {
                    colors[p] = new Color(f[b[i]], f[b[i + 1]], f[b[i + 2]], f[b[i + 3]]);
                }
            }
        }

        // Rounds to the nearest of the 256 levels, as Color32 does.
        private static byte ToByte(float v)
        {
            if (v <= 0f)
            {
                return 0;
            }
            if (v >= 1f)
            {
                return 255;
            }
            return (byte)Math.Round(v * 255f);
        }

        private static readonly float[] ByteToFloat = MakeByteToFloat();

        private static float[] MakeByteToFloat()
        {
            float[] table = new float[256];
            for (int i = 0; i < 256; i++)
            {
                table[i] = i / 255f;
            }
            return table;
        }

        private Color32 Read32(int index)
        {
            byte[] b = data.bytes;
            int i = index * bytesPerPixel;
            switch (textureFormat)
            {
                case TextureFormat.RGB24:
                    return new Color32(b[i], b[i + 1], b[i + 2], 255);
                case TextureFormat.ARGB32:
                    return new Color32(b[i + 1], b[i + 2], b[i + 3], b[i]);
                default:
                    return new Color32(b[i], b[i + 1], b[i + 2], b[i + 3]);
            }
        }

        private void Write(int index, Color color)
        {
            Write32(index, color);
        }

        private void Write32(int index, Color32 c)
        {
            byte[] b = data.bytes;
            int i = index * bytesPerPixel;
            switch (textureFormat)
            {
                case TextureFormat.RGB24:
                    b[i] = c.r;
                    b[i + 1] = c.g;
                    b[i + 2] = c.b;
                    break;
                case TextureFormat.ARGB32:
                    b[i] = c.a;
                    b[i + 1] = c.r;
                    b[i + 2] = c.g;
                    b[i + 3] = c.b;
                    break;
                default:
                    b[i] = c.r;
                    b[i + 1] = c.g;
                    b[i + 2] = c.b;
                    b[i + 3] = c.a;
                    break;
            }
        }

        private void CheckArrayLength(Array colors)
        {
            if (colors == null)
            {
                throw new ArgumentNullException(nameof(colors));
            }
            if (colors.Length < texWidth * texHeight)
            {
                throw new ArgumentException("Array size must be at least width*height");
            }
        }

        private static void CheckMipLevel(int mipLevel)
        {
            if (mipLevel != 0)
            {
                throw new ArgumentException("Texture2D has only mip level 0 here (mip level " + mipLevel + " requested).");
            }
        }

        /// <summary>
        /// Only RGB24, RGBA32 and ARGB32 are accepted in this stub, and any other format throws,
        /// unlike Unity, which supports many more texture formats.
        /// </summary>
        private static int BytesPerPixel(TextureFormat format)
        {
            switch (format)
            {
                case TextureFormat.RGB24:
                    return 3;
                case TextureFormat.RGBA32:
                case TextureFormat.ARGB32:
                    return 4;
                default:
                    throw new ArgumentException("Texture format " + format + " is not supported here.");
            }
        }
    }
}
