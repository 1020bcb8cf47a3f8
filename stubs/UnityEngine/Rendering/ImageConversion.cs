// Stand-in for UnityEngine.ImageConversion: EncodeToPNG writes a real 8-bit PNG (RGB for RGB24, else RGBA) through the BigGustave package.
using BigGustave;

namespace UnityEngine
{
    public static class ImageConversion
    {
        public static byte[] EncodeToPNG(this Texture2D tex)
        {
            int w = tex.width;
            int h = tex.height;
            bool alpha = tex.format != TextureFormat.RGB24;
            Color32[] pixels = tex.GetPixels32();
            PngBuilder builder = PngBuilder.Create(w, h, alpha);
            // PNG rows run top to bottom; texture rows bottom to top.
            for (int y = 0; y < h; y++)
            {
                for (int x = 0; x < w; x++)
                {
                    Color32 c = pixels[y * w + x];
                    builder.SetPixel(new Pixel(c.r, c.g, c.b, alpha ? c.a : (byte)255, false), x, h - 1 - y);
                }
            }
            return builder.Save();
        }
    }
}
