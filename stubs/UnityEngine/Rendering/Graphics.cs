// Stand-in for UnityEngine.Graphics and GL: Blit copies pixels (scaled when sizes differ), GL.Clear fills the active target; nothing else is drawn.
namespace UnityEngine
{
    public static class Graphics
    {
        // Copies source into dest, sampling by the source's filter mode when the sizes differ, and leaves dest
        // active. A null dest is the screen, where nothing is drawn.
        public static void Blit(Texture source, RenderTexture dest)
        {
            RenderTexture.active = dest;
            if (dest == null || source == null)
            {
                return;
            }
            int w = dest.width;
            int h = dest.height;
            if (source.width == w && source.height == h)
            {
                Texture2D texture = source as Texture2D;
                RenderTexture rt = source as RenderTexture;
                if (texture != null && !dest.IsHdr)
                {
                    texture.DecodeAll(dest.Pixels);
                    return;
                }
                if (rt != null)
                {
                    dest.CopyFrom((Color[])rt.Pixels.Clone(), !rt.IsHdr);
                    return;
                }
            }
            for (int y = 0; y < h; y++)
            {
                for (int x = 0; x < w; x++)
                {
                    dest.SetTexel(y * w + x, source.Sample((x + 0.5f) / w, (y + 0.5f) / h));
                }
            }
        }
    }

    public static class GL
    {
        public const int TRIANGLES = 4;

        // Fills RenderTexture.active with the colour when clearColor is set; depth is not kept.
        public static void Clear(bool clearDepth, bool clearColor, Color backgroundColor, float depth = 1f)
        {
            RenderTexture target = RenderTexture.active;
            if (clearColor && target != null)
            {
                target.Fill(backgroundColor);
            }
        }

        // Immediate-mode drawing draws nothing here.
        public static void Begin(int mode)
        {
        }

        public static void End()
        {
        }
    }
}
