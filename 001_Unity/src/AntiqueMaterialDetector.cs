/*
 * Reports which material of the current antique is under the cursor during tool use by sampling
 * the mesh's material texture at the hit UV. The hover callback is attached on tool-use start and
 * detached on finish. Each hover checks channels in the order R, G, B, A and takes the first
 * nonzero one that has a dictionary entry as the material type. OnChangeAntiqueMaterial is raised
 * only when that type differs from the last one sent.
 */
using System.Collections.Generic;
using UnityEngine;

public class AntiqueMaterialDetector : MonoBehaviour
{
    /// <summary>
    /// Last material announced; it is not reset on tool-use finish, so a new stroke over the same
    /// material raises no event.
    /// </summary>
    private AntiqueMaterialType materialType;

    private void Start()
    {
        EventManager.StartListening(EventName.OnToolUseStart, OnToolUseStart);
        EventManager.StartListening(EventName.OnToolUseFinish, OnToolUseStop);
    }
    
    private void OnToolUseStart()
    {
        MonoSingleton<CleanManager>.Instance.OnMouseOverlappedObject += OnMouseOverlappedObject;
    }

    private void OnToolUseStop()
    {
        MonoSingleton<CleanManager>.Instance.OnMouseOverlappedObject -= OnMouseOverlappedObject;
    }

    private void OnMouseOverlappedObject(RaycastHit hitInfo)
    {
        GameObject obj = hitInfo.collider.gameObject;
        AntiqueMesh mesh = MonoSingleton<GameManager>.Instance.CurrentAntique.GetAntiqueMesh(obj);

        if (mesh == null) return;
        Texture2D tex = mesh[CleaningTextureType.MaterialTex];
        // Without a material texture the mesh counts as Default, which is announced only when
        // switching away from another material.
        if (tex == null)
        {
            if (this.materialType != AntiqueMaterialType.Default)
            {
                materialType = AntiqueMaterialType.Default;
                EventManager<AntiqueMaterialType>.TriggerEvent(EventName.OnChangeAntiqueMaterial, this.materialType);
            }
            return;
        }
        
        IReadOnlyDictionary<TextureChannel, AntiqueMaterialType> dict = mesh.MaterialTexDict;
        float res = mesh.TexResolution;
        // The hit UV times the texture resolution, truncated, gives the pixel; UV (0.5, 0.25) at
        // 512 reads pixel (256, 128).
        Color color = tex.GetPixel((int)(hitInfo.textureCoord.x * res), (int)(hitInfo.textureCoord.y * res));
        
        AntiqueMaterialType mat = CheckMat(color.r, TextureChannel.R, dict);

        mat = IsDefault(mat) ? CheckMat(color.g, TextureChannel.G, dict) : mat;
        mat = IsDefault(mat) ? CheckMat(color.b, TextureChannel.B, dict) : mat;
        mat = IsDefault(mat) ? CheckMat(color.a, TextureChannel.A, dict) : mat;

        if (this.materialType != mat)
        {
            EventManager<AntiqueMaterialType>.TriggerEvent(EventName.OnChangeAntiqueMaterial, mat);
        }
        
        this.materialType = mat;
    }

    private bool IsDefault(AntiqueMaterialType mat)
    {
        return (mat == AntiqueMaterialType.Default);
    }

    private AntiqueMaterialType CheckMat(float color, TextureChannel channel, IReadOnlyDictionary<TextureChannel, AntiqueMaterialType> dict)
    {
        // A zero channel value means that channel marks no material at this pixel.
        if (color == 0) return AntiqueMaterialType.Default;
        if (!dict.ContainsKey(channel)) return AntiqueMaterialType.Default;
            
        return (dict[channel]);
    }

    private void OnDestroy()
    {
        if (MonoSingleton<CleanManager>.Instance)
        {
            MonoSingleton<CleanManager>.Instance.OnMouseOverlappedObject -= OnMouseOverlappedObject;
        }
        
        EventManager.StopListening(EventName.OnToolUseStart, OnToolUseStart);
        EventManager.StopListening(EventName.OnToolUseFinish, OnToolUseStop);
    }
}
