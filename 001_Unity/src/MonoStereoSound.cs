/*
 * Plain class that a MonoBehaviour owner drives through OnAwake, OnStart, Init, OnUpdate each
 * frame, and OnDestroy. Play starts a stereo and/or mono audio event for each material in the
 * tool's UseSoundDict that the current antique has, or Default. It keeps one player per material
 * and kind, with every player starting silent. OnUpdate eases a per-material weight toward 1 for
 * the current material and toward 0 for the rest. SetStereoVolume and SetMonoVolume apply volume
 * times weight to each player. When looping is off, two timers restart the events once their
 * length is exceeded.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using UnityEngine;
using POP.Sound;
using Random = UnityEngine.Random;

public class MonoStereoSound
{
    /// <summary>
    /// Holds the latest player for each material. A replay overwrites the entry without stopping
    /// the earlier player.
    /// </summary>
    private Dictionary<AntiqueMaterialType, AudioPlayer> stereoPlayerDict = new Dictionary<AntiqueMaterialType, AudioPlayer>();
    private Dictionary<AntiqueMaterialType, AudioPlayer> monoPlayerDict = new Dictionary<AntiqueMaterialType, AudioPlayer>();

    private ToolBase curTool;
    private AntiqueMaterialType curMatType;

    /// <summary>
    /// Crossfade weights per material, from 0 to 1, filled in by Play.
    /// </summary>
    private Dictionary<AntiqueMaterialType, float> volumes = new Dictionary<AntiqueMaterialType, float>();

    /// <summary>
    /// The per-frame lerp factor is 12*deltaTime, e.g. 0.2 at 60 fps, so each frame closes about
    /// 20% of the gap to the target.
    /// </summary>
    private float lerp = 12f;

    public bool Playing => (stereoPlayerDict.Count > 0 || monoPlayerDict.Count > 0);
    public float MonoVolume { get; private set; }
    public float StereoVolume { get; private set; }

    public Action OnPlay { get; set; }

    private AudioClipTimer stereoTimer = new AudioClipTimer();
    private AudioClipTimer monoTimer = new AudioClipTimer();

    private bool loop;

    public float Pitch { get; set; } = 1f;

    public bool PitchChange { get; set; } = false;
    
    private List<AntiqueMaterialType> antiqueMaterialTypes;

    public void OnAwake()
    {
        EventManager<AntiqueMaterialType>.StartListening(EventName.OnChangeAntiqueMaterial, OnChangeAntiqueMaterial);
    }

    public void OnStart()
    {
        antiqueMaterialTypes = MonoSingleton<GameManager>.Instance.CurrentAntique.GetAllMaterials();
        // Default is added so that a tool's default sound also passes the material filter.
        antiqueMaterialTypes.Add(AntiqueMaterialType.Default);
    }

    public void Init(ToolBase tool, bool loop)
    {
        curTool = tool;
        this.loop = loop;
    }

    public void SetTimerLength(float timerLength)
    {
        stereoTimer.length = timerLength;
        monoTimer.length = timerLength;
    }

    public void OnUpdate()
    {
        if (Playing == false)
            return;
        
        // The keys are copied because the dictionary is written inside the loop.
        var keyList = volumes.Keys.ToList();
        
        // If the current material has no weight entry, Default fades in instead, so some sound
        // remains audible.
        var contains = keyList.Contains(curMatType);
        foreach (var matType in keyList)
        {
            var t = lerp * Time.deltaTime;
            
            if (contains == true)
            {
                if (curMatType == matType)
                {
                    volumes[matType] = Mathf.Lerp(volumes[matType], 1f, t);
                }
                else
                {
                    volumes[matType] = Mathf.Lerp(volumes[matType], 0f, t);
                }
            }
            else
            {
                if (matType == AntiqueMaterialType.Default)
                {
                    volumes[matType] = Mathf.Lerp(volumes[matType], 1f, t);
                }
                else
                {
                    volumes[matType] = Mathf.Lerp(volumes[matType], 0f, t);
                }
            }
        }
        
        
        if (loop == false)
        {
            LoopCheck();
        }
    }

    public void Play(Vector3 pos)
    {
        foreach (var pair in curTool.ToolData.UseSoundDict)
        {
            // Skips materials the current antique does not have. OnStart must have run first, or
            // the list is null.
            var findIndex = antiqueMaterialTypes.FindIndex(x => x == pair.Key);
            if (findIndex == -1)
                continue;

            var soundData = pair.Value;

            if (soundData.stereoAE)
            {
                // Stereo players are placed at the origin and mono players at the given position.
                PlayAudio(pair.Key, soundData.stereoAE, stereoPlayerDict, Vector3.zero);
            }

            if (soundData.monoAE)
            {
                PlayAudio(pair.Key, soundData.monoAE, monoPlayerDict, pos);
            }
        }
        

        // Every material with a stereo or mono player is registered in volumes, starting at a
        // crossfade weight of zero.
        foreach (var pair in stereoPlayerDict.Keys.Concat(monoPlayerDict.Keys).Distinct().ToList())
        {
            if (volumes.ContainsKey(pair))
            {
                volumes[pair] = 0f;
            }
            else
            {
                volumes.Add(pair, 0f);
            }
        }

        // Players start at a volume multiplier of 0, so nothing is heard until SetStereoVolume or
        // SetMonoVolume runs with weights above 0.
        MonoVolume = 0f;
        StereoVolume = 0f;
    }

    private void PlayAudio(AntiqueMaterialType type, AudioEvent ae, Dictionary<AntiqueMaterialType, AudioPlayer> dict, Vector3 pos)
    {
        var player = SerializedMonoSingleton<AudioManager>.Instance.Play(ae, pos);
        
        // OnPlay fires for every attempt, even when AudioManager returns no player.
        OnPlay?.Invoke();

        if (player)
        {
            if (dict.ContainsKey(type))
            {
                dict[type] = player;
            }
            else
            {
                dict.Add(type, player);
            }

            player.VolumeMultiplier = 0f;

            if (PitchChange)
            {
                // Pitch is applied only to new players, and only when PitchChange is on. SetPitch
                // changes the existing ones.
                player.Source.pitch = Pitch;
            }
        }
    }

    /// <summary>
    /// Each timer runs separately and restarts its kind of event on the first frame its time
    /// exceeds the length from SetTimerLength. It then resets to 0 and drops the overshoot.
    /// </summary>
    private void LoopCheck()
    {
        stereoTimer.timer += Time.deltaTime;

        if (stereoTimer.Exceed)
        {
            foreach (var pair in curTool.ToolData.UseSoundDict)
            {
                var findIndex = antiqueMaterialTypes.FindIndex(x => x == pair.Key);
                if (findIndex == -1)
                    continue;
                
                var soundData = pair.Value;

                if (soundData.stereoAE)
                {
                    PlayAudio(pair.Key, soundData.stereoAE, stereoPlayerDict, Vector3.one);
                }
            }

            stereoTimer.timer = 0f;
        }

        monoTimer.timer += Time.deltaTime;

        if (monoTimer.Exceed)
        {
            foreach (var pair in curTool.ToolData.UseSoundDict)
            {
                var findIndex = antiqueMaterialTypes.FindIndex(x => x == pair.Key);
                if (findIndex == -1)
                    continue;
                
                var soundData = pair.Value;
                
                if (soundData.monoAE)
                {
                    PlayAudio(pair.Key, soundData.monoAE, monoPlayerDict, Vector3.zero);
                }
            }

            monoTimer.timer = 0f;
        }
    }

    /// <summary>
    /// Plays every qualifying stereo event and then every mono event, without resetting weights or
    /// timers. The new players stay silent until the next volume call.
    /// </summary>
    public void PlayOnce()
    {
        foreach (var pair in curTool.ToolData.UseSoundDict)
        {
            var findIndex = antiqueMaterialTypes.FindIndex(x => x == pair.Key);
            if (findIndex == -1)
                continue;
            
            var soundData = pair.Value;

            if (soundData.stereoAE)
            {
                PlayAudio(pair.Key, soundData.stereoAE, stereoPlayerDict, Vector3.one);
            }
        }
        
        foreach (var pair in curTool.ToolData.UseSoundDict)
        {
            var findIndex = antiqueMaterialTypes.FindIndex(x => x == pair.Key);
            if (findIndex == -1)
                continue;
            
            var soundData = pair.Value;
            
            if (soundData.monoAE)
            {
                PlayAudio(pair.Key, soundData.monoAE, monoPlayerDict, Vector3.zero);
            }
        }
    }

    /// <summary>
    /// Clearing both dictionaries makes Playing false, so OnUpdate stops working until the next
    /// Play. The weights are kept.
    /// </summary>
    public void Stop()
    {
        foreach (var player in stereoPlayerDict.Values)
        {
            player?.Stop();
        }
        
        foreach (var player in monoPlayerDict.Values)
        {
            player?.Stop();
        }
        
        stereoPlayerDict?.Clear();
        monoPlayerDict?.Clear();
        
        MonoVolume = 0f;
        StereoVolume = 0f;
    }

    public void SetPitch(float pitch)
    {
        foreach (var audioPlayer in stereoPlayerDict.Values.Concat(monoPlayerDict.Values))
        {
            if (audioPlayer != null)
            {
                audioPlayer.Source.pitch = pitch;
            }
        }
    }

    public void SetStereoVolume(float volume)
    {
        foreach (var pair in stereoPlayerDict)
        {
            if (pair.Value != null)
            {
                
                // The effective multiplier is volume times the material's weight, e.g. 0.8 * 0.5 =
                // 0.4.
                pair.Value.VolumeMultiplier = volume * volumes[pair.Key];
            }
        }

        StereoVolume = volume;
    }
    
    public void SetMonoVolume(float volume)
    {
        foreach (var pair in monoPlayerDict)
        {
            if (pair.Value != null)
            {
                pair.Value.VolumeMultiplier = volume * volumes[pair.Key];
            }
        }

        MonoVolume = volume;
    }

    public void SetPosition(Vector3 pos)
    {
        foreach (var audioPlayer in stereoPlayerDict.Values.Concat(monoPlayerDict.Values))
        {
            if (audioPlayer != null)
            {
                audioPlayer.transform.position = pos;
            }
        }
    }

    
    private void OnChangeAntiqueMaterial(AntiqueMaterialType antiqueMaterial)
    {
        curMatType = antiqueMaterial;
    }

    public void OnDestroy()
    {
        EventManager<AntiqueMaterialType>.StopListening(EventName.OnChangeAntiqueMaterial, OnChangeAntiqueMaterial);
    }

    /// <summary>
    /// Tracks elapsed time against a length. Exceed becomes true only once the timer is strictly
    /// greater.
    /// </summary>
    private class AudioClipTimer
    {
        public float length;
        public float timer;

        public bool Exceed => timer > length;
    }
}
