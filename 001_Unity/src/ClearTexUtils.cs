/*
 * Static helpers that turn a cleaning render texture into a clear texture and write textures as
 * PNG files under Assets/Textures/CleanedTexture/{antiqueName}, creating the folder when it is
 * missing. File names follow {antiqueName}_{objName}_ClearTex, with _Processed or _MainRT
 * variants, and the name helpers return the same strings the save methods build.
 */
using System.IO;
using UnityEngine;
using Antique.Utils.Extensions;

public static class ClearTexUtils
{
    public static Texture2D GetClearTexture(RenderTexture rt)
    {
        Texture2D texture = rt.ToTexture2D(TextureFormat.RGB24);
        texture.name = "_Clear";
        // Each pixel gets its red inverted, green replaced by that inverted red, and blue
        // inverted: (0.2, 0.5, 0.7) becomes (0.8, 0.8, 0.3), so green's own value is discarded.
        for (int j = 0; j < texture.width; j++)
        {
            for (int k = 0; k < texture.height; k++)
            {
                Color pixel = texture.GetPixel(j, k);
                pixel.r = 1 - pixel.r;
                pixel.g = pixel.r;
                pixel.b = 1 - pixel.b;
                texture.SetPixel(j, k, pixel);
            }
        }
        // Three pixels at the (0, 0) corner are then forced black, overriding the loop's result.
        texture.SetPixel(0, 0, Color.black);
        texture.SetPixel(0, 1, Color.black);
        texture.SetPixel(1, 0, Color.black);
        texture.Apply();

        return texture;
    }

    public static Texture2D GetProcessTexture(Texture2D clearTex)
    {
        return TextureProcessor.ProcessTexture(clearTex, 0, 1, 3);
    }
    
    public static void SaveClearProcessedTex(Texture2D clear, Texture2D processed, string antiqueName, string objName)
        {
            string texPath = $"/Textures/CleanedTexture/{antiqueName}";
            // In the editor, Application.dataPath is the Assets folder, so fullPath and the
            // Assets-relative path passed below name the same folder.
            string fullPath = Application.dataPath + texPath;
            if (!Directory.Exists(fullPath))
            {
                Directory.CreateDirectory(fullPath);
            }
    
            string newFileName = $"{antiqueName}_{objName}_ClearTex";
            // A null texture is skipped, so either file can be written on its own.
            if (clear)
            {
                SaveRenderTextureToFile.SaveTextureToPng(clear, fullPath, $"Assets{texPath}/{newFileName}.png", $"{newFileName}", true);
            }
            if (processed)
            {
                SaveRenderTextureToFile.SaveTextureToPng(processed, fullPath, $"Assets{texPath}/{newFileName}_Processed.png", $"{newFileName}_Processed", true);
            }
        }
    
    public static void SaveClearFinalTex(Texture2D processed, string antiqueName, string fileName)
        {
            string texPath = $"/Textures/CleanedTexture/{antiqueName}";
            string fullPath = Application.dataPath + texPath;
            if (!Directory.Exists(fullPath))
            {
                Directory.CreateDirectory(fullPath);
            }
            
            SaveRenderTextureToFile.SaveTextureToPng(processed, fullPath, $"Assets{texPath}/{fileName}.png", $"{fileName}", true);
        }

    public static string GetClearTexName(string antiqueName, string objName)
    {
        return $"{antiqueName}_{objName}_ClearTex";
    }

    public static string GetProcessedTexName(string antiqueName, string objName)
    {
        return $"{GetClearTexName(antiqueName, objName)}_Processed";
    }

    public static void SaveRT(Texture2D rt, string antiqueName, string objName)
    {
        string texPath = $"/Textures/CleanedTexture/{antiqueName}";
        string fullPath = Application.dataPath + texPath;

        if (!Directory.Exists(fullPath))
        {
            Directory.CreateDirectory(fullPath);
        }

        // The _MainRT suffix keeps the raw render texture apart from the clear texture files in
        // the same folder.
        string newFileName = $"{antiqueName}_{objName}_MainRT";
        
        SaveRenderTextureToFile.SaveTextureToPng(rt, fullPath, $"Assets{texPath}/{newFileName}.png",
            $"{newFileName}", false);
    }
}
