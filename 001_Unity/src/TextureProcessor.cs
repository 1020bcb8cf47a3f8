using UnityEngine;

public class TextureProcessor : MonoBehaviour
{
    /// <summary>
    /// Serialized for the inspector and read by TempProcess; ProcessTexture takes its inputs as
    /// parameters instead.
    /// </summary>
    [SerializeField] private AntiqueType antiqueName;
    [SerializeField] private Texture2D tempOriginTexture = null;
    [SerializeField]
    private int borderDepth = 3;

    /// <summary>
    /// Processes tempOriginTexture with this component's borderDepth and saves the result beside
    /// the clear textures of antiqueName, named after the origin with "_Processed".
    /// </summary>
    public void TempProcess(int blueMinLevel, int shrinkBoarder)
    {
        Texture2D processed = ProcessTexture(tempOriginTexture, blueMinLevel, shrinkBoarder, borderDepth);
        ClearTexUtils.SaveClearFinalTex(processed, antiqueName.ToString(), tempOriginTexture.name + "_Processed");
    }


    /// <summary>
    /// Returns a new clear texture of the same size. A pixel is clean where its red is above half
    /// and its blue (0-255) at least blueMinLevel. The clean area is shrunk by shrinkBoarder
    /// pixels, and its outer borderDepth pixels fade in towards the inside: with depth 3 the
    /// outermost pixel left gets 0.25, then 0.5, 0.75 and 1. Red and green carry that value, blue
    /// is kept.
    /// </summary>
    public static Texture2D ProcessTexture(Texture2D texOrigin, int blueMinLevel = 0, int shrinkBoarder = 1, int borderDepth = 3)
    {
        int width = texOrigin.width;
        int height = texOrigin.height;
        Color32[] origin = texOrigin.GetPixels32();

        // depth is the distance in pixels (8 neighbours) to the nearest pixel that is not clean,
        // counted up to the last one that matters; 0 is not clean.
        int maxDepth = shrinkBoarder + borderDepth + 1;
        int[] depth = new int[origin.Length];
        for (int i = 0; i < origin.Length; i++)
        {
            depth[i] = origin[i].r > 127 && origin[i].b >= blueMinLevel ? 1 : 0;
        }
        for (int step = 1; step < maxDepth; step++)
        {
            int[] next = (int[])depth.Clone();
            for (int y = 0; y < height; y++)
            {
                for (int x = 0; x < width; x++)
                {
                    if (depth[y * width + x] != step)
                        continue;

                    // Pixels beyond the texture's edge do not shrink the area.
                    bool inner = true;
                    for (int dy = -1; dy <= 1 && inner; dy++)
                    {
                        for (int dx = -1; dx <= 1; dx++)
                        {
                            int nx = x + dx;
                            int ny = y + dy;
                            if (nx >= 0 && nx < width && ny >= 0 && ny < height && depth[ny * width + nx] < step)
                            {
                                inner = false;
                                break;
                            }
                        }
                    }
                    if (inner)
                        next[y * width + x] = step + 1;
                }
            }
            depth = next;
        }

        Texture2D processed = new Texture2D(width, height, TextureFormat.RGB24, false);
        processed.name = texOrigin.name + "_Processed";
        Color32[] result = new Color32[origin.Length];
        for (int i = 0; i < origin.Length; i++)
        {
            float value = Mathf.Clamp01((depth[i] - shrinkBoarder) / (borderDepth + 1f));
            byte level = (byte)Mathf.RoundToInt(value * 255f);
            result[i] = new Color32(level, level, origin[i].b, 255);
        }
        processed.SetPixels32(result);
        processed.Apply();
        return processed;
    }
}
