/*
 * Builds a preview that blacks out parts of a clear texture wherever an ambient occlusion map is
 * dark. OnValidate reacts to inspector changes. When the clear texture or AO map is replaced, it
 * makes a new preview of the clear texture's size and sets antiqueType from the texture's name,
 * then redraws the preview. Save writes the preview through ClearTexUtils under the clear
 * texture's name plus _Final.
 */
using UnityEngine;

public class TextureProcessor_AO : MonoBehaviour
{
    [SerializeField] private Texture2D clearTex = null;
    /// <summary>
    /// A pixel goes black only when all three AO channels are below threshold; at 1.001, every
    /// pixel of a 0-1 map passes.
    /// </summary>
    [SerializeField, Range(0f, 1.001f)] private float threshold = 0.2f;
    [SerializeField] private Texture2D ao = null;
    [SerializeField] private AntiqueType antiqueType;
    private Texture2D preview = null;
    private Texture2D prevTex = null;
    private Texture2D prevAO = null;

    private void OnValidate()
    {
        if ((prevTex != clearTex || prevAO != ao) && clearTex)
        {
            prevTex = clearTex;
            prevAO = ao;
            preview = new Texture2D(clearTex.width, clearTex.height);

            for (int i = 0; i < 507; ++i)
            {
                AntiqueType type = (AntiqueType)i;
                if (prevTex.name.Contains(type.ToString()) || clearTex.name.Contains(type.ToString()))
                {
                    antiqueType = type;
                }
            }
        }
        SetPreviewTexture();
    }

    private void SetPreviewTexture()
    {
        if (!prevAO || !clearTex)
        {
            return;
        }

        for (int x = 0; x < preview.width; ++x)
        {
            for (int y = 0; y < preview.height; ++y)
            {
                Color prevColor = ao.GetPixel(x, y);
                Color clearColor = clearTex.GetPixel(x, y);
                if (prevColor.r < threshold && prevColor.g < threshold && prevColor.b < threshold)
                {
                    clearColor = Color.black;
                }
                preview.SetPixel(x, y, clearColor);
            }
        }
        preview.Apply();
    }

    private void Save()
    {
        string filename = clearTex.name + "_Final";
        ClearTexUtils.SaveClearFinalTex(preview, antiqueType.ToString(), filename);
    }
}
