/*
 * Produces tool sounds in two ways. While the tool is in use, Update plays the current material's
 * audio event each time a random duration drawn from that material's range elapses. Separately,
 * every frame it maps tool speed to the ToolSound repeat interval, and suppresses repeats for
 * blockDuration after a direction change. The current material arrives through the
 * OnChangeAntiqueMaterial event, subscribed in Start and removed in OnDestroy. Callers bracket use
 * with OnToolUsingStart and OnToolStopUsing, report direction changes through OnDirChanged and
 * report plays through OnPlay.
 */
using System;
using System.Collections.Generic;
using UnityEngine;

public class ClothSound : MonoBehaviour
{
    /// <summary>
    /// Links one material to the range, in seconds, from which the gap between its sounds is drawn,
    /// and to the audio event it plays.
    /// </summary>
    [Serializable]
    public class ClothSoundPair
    {
        [SerializeField] private AntiqueMaterialType materialType;
        [SerializeField] private Vector2 randomRange;
        [SerializeField] private POP.Sound.AudioEvent audioEvent;
        
        public AntiqueMaterialType MaterialType => materialType;
        public Vector2 RandomRange => randomRange;
        public POP.Sound.AudioEvent AudioEvent => audioEvent;
    }
    
    [SerializeField] private ToolBase toolBase;
    [SerializeField] private ToolSound toolSound;

    private AntiqueMaterialType curMatType;

    private float matSoundTimer;
    private float timerOverLastPlaying;
    private float randomDuration;

    private bool usingTool;
    
    [SerializeField] private List<ClothSoundPair> clothRandomAEs;
    [SerializeField] private Vector2 toolSpeedRange;
    [SerializeField] private Vector2 intervalRange;
    private float dirChangeTimer;
    [SerializeField]private float blockDuration = 0.3f;
    private float playTimer;

    private void Start()
    {
        EventManager<AntiqueMaterialType>.StartListening(EventName.OnChangeAntiqueMaterial, OnToolChanged);
    }

    private void Update()
    {
        if (usingTool)
        {
            matSoundTimer += Time.deltaTime;

            // A material with no pair gets a zero range, so a sound is attempted every frame and
            // is held back only by the 0.1 second check in PlayToolUsingSound_Mat.
            if (matSoundTimer > randomDuration)
            {
                PlayToolUsingSound_Mat();
                matSoundTimer = 0f;
                var randRange = GetRandomRange(curMatType);
                randomDuration = UnityEngine.Random.Range(randRange.x, randRange.y);
            }
        }
        
        dirChangeTimer += Time.deltaTime;
        
        playTimer += Time.deltaTime;

        // The 999 second interval keeps ToolSound from repeating while the block window after
        // OnDirChanged lasts.
        if (dirChangeTimer < blockDuration)
        {
            toolSound.SetPlayInterval(999f);
            return;
        }
        
        // Speed is normalised into toolSpeedRange, e.g. range (0,10) and speed 5 gives 0.5.
        // Mathf.Lerp clamps it to 0..1.
        var ratio = (toolBase.ToolSpeed - toolSpeedRange.x)/(toolSpeedRange.y - toolSpeedRange.x);
        
        // The lerp runs from the upper to the lower bound, so faster tools repeat sooner, e.g.
        // intervalRange (0.2,1) with ratio 0.5 gives 0.6.
        var curInterval = Mathf.Lerp(intervalRange.y, intervalRange.x, ratio);
        
        toolSound.SetPlayInterval(curInterval);

        // This timer sits after the early return, so it does not advance during the block window,
        // and material sounds stay held back then too.
        timerOverLastPlaying += Time.deltaTime;
    }

    public void OnToolUsingStart()
    {
        matSoundTimer = 0f;
        var randRange = GetRandomRange(curMatType);
        randomDuration = UnityEngine.Random.Range(randRange.x, randRange.y);
        usingTool = true;
    }
    
    public void OnDirChanged()
    {
        // A direction change plays only once blockDuration has passed since the last OnPlay call.
        if (playTimer < blockDuration)
            return;
        
        toolSound.PlayOnce();
        
        dirChangeTimer = 0;

        // Setting playTimer to blockDuration lets the next direction change pass this check
        // without waiting again.
        playTimer = blockDuration;
    }
    
    public void PlayToolUsingSound_Mat()
    {
        if (timerOverLastPlaying < 0.1f)
            return;
        
        if (curMatType == AntiqueMaterialType.Default)
            return;

        var ae = GetAE(curMatType);

        if (ae != null)
        {
            // Above half stereo volume the event plays with its default settings. Otherwise it is
            // positioned at the mono point with spatial blend 1 minus stereo volume, e.g. stereo
            // volume 0.2 gives blend 0.8.
            if (toolSound.GetStereoVolume() > 0.5f)
            {
                SerializedMonoSingleton<AudioManager>.Instance.Play(ae);
            }
            else
            {
                var audioPlayer = SerializedMonoSingleton<AudioManager>.Instance.Play(ae);
                audioPlayer.Source.spatialBlend = 1f - toolSound.GetStereoVolume();
                audioPlayer.transform.position = toolSound.GetMonoPosition();
            }
        }
        
        timerOverLastPlaying = 0f;
    }

    public void OnToolStopUsing()
    {
        usingTool = false;
    }

    private void OnToolChanged(AntiqueMaterialType matType)
    {
        curMatType = matType;
    }
    
    private Vector2 GetRandomRange(AntiqueMaterialType matType)
    {
        // Find returns the first pair for the material, or null if there is none.
        var pair = clothRandomAEs.Find(x => x.MaterialType == matType);

        if (pair == null)
        {
            return Vector2.zero;
        }

        return pair.RandomRange;
    }
    
    private POP.Sound.AudioEvent GetAE(AntiqueMaterialType matType)
    {
        var pair = clothRandomAEs.Find(x => x.MaterialType == matType);

        if (pair == null)
        {
            return null;
        }

        return pair.AudioEvent;
    }

    public void OnPlay()
    {
        playTimer = 0;
    }

    private void OnDestroy()
    {
        EventManager<AntiqueMaterialType>.StopListening(EventName.OnChangeAntiqueMaterial, OnToolChanged);
    }
}
