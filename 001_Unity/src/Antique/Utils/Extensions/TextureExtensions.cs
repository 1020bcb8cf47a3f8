using UnityEngine;

namespace Antique.Utils.Extensions
{
    public static class TextureExtensions
    {
        /// <summary>
        /// Reads the render texture back into a new readable texture of the same size.
        /// </summary>
        public static Texture2D ToTexture2D(this RenderTexture renderTexture, TextureFormat format)
        {
            Texture2D texture = new Texture2D(renderTexture.width, renderTexture.height, format, false);
            RenderTexture previous = RenderTexture.active;
            RenderTexture.active = renderTexture;
            texture.ReadPixels(new Rect(0, 0, renderTexture.width, renderTexture.height), 0, 0);
            texture.Apply();
            RenderTexture.active = previous;
            return texture;
        }
    }
}
