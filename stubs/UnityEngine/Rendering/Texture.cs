// Stand-in for UnityEngine.Texture, Texture2D and RenderTexture: sizes and real pixels.
namespace UnityEngine
{
    public enum TextureFormat
    {
        Alpha8 = 1,
        RGB24 = 3,
        RGBA32 = 4,
        ARGB32 = 5,
        RGBAFloat = 20
    }

    public enum RenderTextureFormat
    {
        ARGB32 = 0,
        Default = 7,
        ARGBFloat = 11
    }

    public abstract class Texture : Object
    {
        protected Color[] pixels;

        public int width { get; protected set; }

        public int height { get; protected set; }

        protected void Allocate(int w, int h)
        {
            width = w;
            height = h;
            pixels = new Color[w * h];
        }
    }

    public class Texture2D : Texture
    {
        private static Texture2D white;

        public Texture2D(int width, int height)
        {
            Allocate(width, height);
        }

        public Texture2D(int width, int height, TextureFormat format, bool mipChain) : this(width, height)
        {
        }

        public static Texture2D whiteTexture
        {
            get
            {
                if (white == null)
                {
                    white = new Texture2D(4, 4);
                    white.name = "UnityWhite";
                    for (int i = 0; i < white.pixels.Length; i++)
                        white.pixels[i] = Color.white;
                }
                return white;
            }
        }

        public Color GetPixel(int x, int y)
        {
            return pixels[Mathf.Clamp(y, 0, height - 1) * width + Mathf.Clamp(x, 0, width - 1)];
        }

        public void SetPixel(int x, int y, Color color)
        {
            if (x >= 0 && y >= 0 && x < width && y < height)
                pixels[y * width + x] = color;
        }

        public void Apply()
        {
        }
    }

    public class RenderTexture : Texture
    {
        private bool created;

        public static RenderTexture active;

        public RenderTexture(int width, int height, int depth)
        {
            Allocate(width, height);
        }

        public RenderTexture(int width, int height, int depth, RenderTextureFormat format) : this(width, height, depth)
        {
        }

        public bool Create()
        {
            created = true;
            return true;
        }

        public bool IsCreated()
        {
            return created;
        }

        public void Release()
        {
            created = false;
        }
    }
}
