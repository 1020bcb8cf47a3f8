/*
 * Asset that holds one tool's type, name, brush settings, sound tables keyed by sound type and by
 * antique material, a particle color flag and the shine effect radius. Sound lookups treat a
 * missing key, or an event with no elements, as absent.
 */
using POP.Sound;
using Sirenix.OdinInspector;
using System;
using System.Collections.Generic;
using UnityEngine;
using static ToolDataSO;

[CreateAssetMenu(menuName = "SO/Tools/Data")]
public class ToolDataSO : SerializedScriptableObject
{
    public ToolType toolType;
    public string name;

    [Space]
    public BrushData brushData;

    [Header("Sound")]
    public Dictionary<ToolSoundType, AudioEvent> soundDict;

    [Serializable]
    public class ToolSoundData
    {
        public AudioEvent monoAE;
        public AudioEvent stereoAE;
    }

    /// <summary> 골동품 위 스폰되는 입자 색상 오버라이팅 함</summary>
    public bool overrideParticleColor = true;

    public Dictionary<AntiqueMaterialType, ToolSoundData> useSoundDict;
    public IReadOnlyDictionary<AntiqueMaterialType, ToolSoundData> UseSoundDict => useSoundDict;

    [Header("VFX")]
    public float shineVFXRadius;

    /// <summary> 해당하는 사운드 타입의 Event를 반환 </summary>
    public AudioEvent GetAudioEvent(ToolSoundType soundType)
    {
        // Example: a key mapped to an AudioEvent whose Elements list is empty returns null, the
        // same as a missing key.
        if (soundDict.ContainsKey(soundType) && soundDict[soundType].Elements.Count != 0)
        {
            return soundDict[soundType];
        }
        else return null;
    }

    /// <summary>
    /// Uses the same test as GetAudioEvent, so this is true exactly when GetAudioEvent would return
    /// a non-null event.
    /// </summary>
    public bool HasAudioEvent(ToolSoundType soundType)
    {
        if (soundDict.ContainsKey(soundType) && soundDict[soundType].Elements.Count != 0)
        {
            return true;
        }
        else return false;
    }

}
