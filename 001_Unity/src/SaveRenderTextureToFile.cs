using System.IO;
using UnityEngine;
#if UNITY_EDITOR
using UnityEditor;
#endif

/// <summary>
/// Editor tool: writes a texture as a PNG file and, in the editor, imports it as an asset.
/// </summary>
public static class SaveRenderTextureToFile
{
    /// <summary>
    /// Writes fileName.png into absoluteDir. In the editor the file is then imported from
    /// assetPath; with dataTexture set it is imported readable, linear and uncompressed, as the
    /// CPU cleaning path reads it.
    /// </summary>
    public static void SaveTextureToPng(Texture2D tex, string absoluteDir, string assetPath, string fileName, bool dataTexture)
    {
        File.WriteAllBytes(Path.Combine(absoluteDir, fileName + ".png"), tex.EncodeToPNG());
#if UNITY_EDITOR
        AssetDatabase.ImportAsset(assetPath);
        if (dataTexture && AssetImporter.GetAtPath(assetPath) is TextureImporter importer)
        {
            importer.isReadable = true;
            importer.sRGBTexture = false;
            importer.textureCompression = TextureImporterCompression.Uncompressed;
            importer.SaveAndReimport();
        }
#endif
    }
}
