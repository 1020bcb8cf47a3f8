/*
 * Switches the audio mixer snapshot according to which EQ area of the current antique is under the
 * cursor while a tool is in use. Tool-use start resets to the default snapshot and attaches the
 * clean manager's hover and exit callbacks, while tool-use finish or a tool selection detaches
 * them. Each hover samples the mesh's EQ texture at the hit UV and maps the first nonzero channel
 * that has a dictionary entry to an area name. When the area changes, it builds a snapshot name
 * from the antique, the area and the current tool.
 */
using System.Collections.Generic;
using UnityEngine;

public class AntiqueEQDetector : MonoBehaviour
{
    /// <summary>
    /// Area last sent to the audio manager; comparing against it keeps the snapshot from being
    /// restarted on every hover callback.
    /// </summary>
    private string curArea = DEFAULT_AREA;
    [SerializeField] private float transitionDuration = 0.25f;

    /// <summary>
    /// Set from OnToolSelected; until that event arrives it keeps the enum's default value, which
    /// then appears in the snapshot name.
    /// </summary>
    private ToolType curTool;

    private const string DEFAULT_AREA = "DEFAULT_AREA";

        private void Start()
    {
        EventManager.StartListening(EventName.OnToolUseStart, OnToolUseStart);
        EventManager.StartListening(EventName.OnToolUseFinish, OnToolUseStop);
        EventManager.StartListening(EventName.OnToolSelected, OnToolUseStop);
        EventManager.StartListening(EventName.OnGameClear, SetDefault);

        EventManager<ToolDataSO>.StartListening(EventName.OnToolSelected, SetCurTool);
    }
    
    private void OnToolUseStart()
    {
        // Resetting first makes every stroke begin from the default snapshot, switched with zero
        // duration.
        SetDefault();
        MonoSingleton<CleanManager>.Instance.OnMouseOverlappedObject += OnMouseOverlappedObject;
        MonoSingleton<CleanManager>.Instance.OnMouseExitObject += SetDefault;
    }

    private void OnToolUseStop()
    {
        MonoSingleton<CleanManager>.Instance.OnMouseOverlappedObject -= OnMouseOverlappedObject;
        MonoSingleton<CleanManager>.Instance.OnMouseExitObject -= SetDefault;
    }

    private void OnMouseOverlappedObject(RaycastHit hitInfo)
    {
        GameObject obj = hitInfo.collider.gameObject;
        AntiqueMesh mesh = MonoSingleton<GameManager>.Instance.CurrentAntique.GetAntiqueMesh(obj);

        if (mesh == null) return;

        Texture2D tex = mesh[CleaningTextureType.EQ];
        // A mesh without an EQ texture counts as the default area, and the snapshot is changed
        // only if another area was active.
        if (tex == null)
        {
            if (curArea != DEFAULT_AREA)
            {
                curArea = DEFAULT_AREA;
                TransitionTo();
            }
            
            return;
        }
        
        IReadOnlyDictionary<TextureChannel, string> dict = mesh.EQTexDict;
        float res = mesh.TexResolution;
        // UVs in 0..1 are scaled by the texture resolution and truncated, so UV (0.5, 0.25) at
        // resolution 1024 reads pixel (512, 256).
        Color color = tex.GetPixel((int)(hitInfo.textureCoord.x * res), (int)(hitInfo.textureCoord.y * res));
        
        // Channels are tried in the order R, G, B, A and the first hit wins: for color (0, 0.6,
        // 0.3, 0) with entries for G and B, R gives default, G gives its area, and B is never
        // checked.
        string area = CheckEQ(color.r, TextureChannel.R, dict);

        area = IsDefault(area) ? CheckEQ(color.g, TextureChannel.G, dict) : area;
        area = IsDefault(area) ? CheckEQ(color.b, TextureChannel.B, dict) : area;
        area = IsDefault(area) ? CheckEQ(color.a, TextureChannel.A, dict) : area;

        if (curArea != area)
        {
            curArea = area;
            TransitionTo();
        }
    }

    /// <summary>
    /// Overload that takes a hit so the reset can be attached to hit-carrying callbacks; the hit
    /// itself is ignored.
    /// </summary>
    private void SetDefault(RaycastHit hitInfo)
    {
        SetDefault();
    }
    
    private void SetDefault()
    {
        curArea = DEFAULT_AREA;
        TransitionTo(0);
    }
    
    private bool IsDefault(string val)
    {
        return (val == DEFAULT_AREA);
    }

    private string CheckEQ(float color, TextureChannel channel, IReadOnlyDictionary<TextureChannel, string> dict)
    {
        // A zero value means the channel marks no area at this pixel, even when the dictionary has
        // an entry for that channel.
        if (color == 0) return DEFAULT_AREA;
        if (!dict.ContainsKey(channel)) return DEFAULT_AREA;
            
        return (dict[channel]);
    }

    private void TransitionTo()
    {
        TransitionTo(this.transitionDuration);
    }
    
    private void TransitionTo(float duration)
    {
        if (curArea == DEFAULT_AREA)
        {
            SerializedMonoSingleton<AudioManager>.Instance.ChangeSnapShots(AudioManager.SnapShot.Default, duration);
            return;
        }
        
        string name = MonoSingleton<GameManager>.Instance.SelectedAntique.antiqueName.ToString();
        string tool = curTool.ToString();

        // The name has the form "Antique_<antique>_<area>_<tool>", so each antique, area and tool
        // combination maps to its own snapshot name.
        string snapshot = "Antique_" + name + "_" + curArea + "_" + tool;

        SerializedMonoSingleton<AudioManager>.Instance.ChangeSnapShots(snapshot, duration);
    }
    
    private void SetCurTool(ToolDataSO toolData)
    {
        this.curTool = toolData.toolType;
    }

    private void OnDestroy()
    {
        if (MonoSingleton<CleanManager>.Instance)
        {
            MonoSingleton<CleanManager>.Instance.OnMouseOverlappedObject -= OnMouseOverlappedObject;
        }
        
        EventManager.StopListening(EventName.OnToolUseStart, OnToolUseStart);
        EventManager.StopListening(EventName.OnToolUseFinish, OnToolUseStop);
        EventManager<ToolDataSO>.StopListening(EventName.OnToolSelected, SetCurTool);
        EventManager.StopListening(EventName.OnGameClear, SetDefault);

        if (SerializedMonoSingleton<AudioManager>.Instance)
        {
            // Returns the mixer to the default snapshot at once so the area effect does not
            // outlive this component; the truthiness check skips this when the audio manager is
            // gone.
            SerializedMonoSingleton<AudioManager>.Instance.ChangeSnapShots(AudioManager.SnapShot.Default, 0);
        }
    }
}
