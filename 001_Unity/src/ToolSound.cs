/*
 * Turns a tool's movement into audio. Each FixedUpdate works out the tool's screen position and
 * smoothed speed, then sets the pitch, mono and stereo volume, and position of a MonoStereoSound
 * source placed beside the AntiqueAudioListener in the tool's screen direction. Pick-up and put
 * sounds are one-shots panned by screen x, and a separate one-shot fires when the tool's screen
 * motion reverses. PlayToolUseSound or UsingToolEnabled must set usingTool before the continuous
 * updates run, and StopToolUseSound clears it.
 */
using POP.Sound;
using System;
using UnityEngine;
using UnityEngine.Events;

public class ToolSound : MonoBehaviour
{
    [SerializeField] private bool soundEnable = true;
    [SerializeField] private bool loop = true;

    [SerializeField] private float playInterval = 0.75f;
    protected ToolBase tool;

    /// <summary>
    /// Applied to ToolBase.ToolSpeed before smoothing, so a raw speed of 0.5 already reaches the
    /// top of the 0..1 range used for pitch.
    /// </summary>
    private readonly float TOOL_SPEED_MULTIPLIER = 2f;
    [SerializeField] private float maxPitch = 3f;
    [SerializeField] private float minPitch = 1f;
    [SerializeField, Range(0, 10)] private float toolSpeedDamp = 0.2f;
    private float pitch = 1f;

    private readonly float DIR_CHECK_INTERVAL = 0.1f;
    [SerializeField, Range(-1, 1)] private float toolVelocityDotThreshold = -0.4f;

    private AudioPlayer useAudioPlayer_back;
    private Camera cam;

    /// <summary>
    /// Half-width, as a fraction of screen width, of the central band that GetPanStereo spreads
    /// over the full pan range. It is static, so every instance shares it.
    /// </summary>
    private static float stereoXWidth = 0.2f;

    [SerializeField] private AudioMinMax stereoMinMax;
    [SerializeField] private AudioMinMax toolStereoMinMax;
    private AntiqueAudioListener antiqueAudioListener;

    /// <summary>
    /// Scales the screen direction so the looping source sits just beside the listener instead of a
    /// whole direction length away.
    /// </summary>
    private const float SCREEN_SOUND_OFFSET = 0.01f;

    [SerializeField] private bool speedChange;

    [SerializeField] private AnimationCurve pitchGraph;
    [SerializeField] private AnimationCurve toolSpeedVolumeCurve;
    private float lastToolSpeed;
    private float directionCheckTimer;
    [SerializeField] private float lerpSpeed;

    private MonoStereoSound monoStereoSound = new MonoStereoSound();

    [SerializeField] private UnityEvent onDirChanged;
    [SerializeField] private UnityEvent onToolUseStart;
    [SerializeField] private UnityEvent onToolUseStop;
    [SerializeField] private UnityEvent onAudioPlayed;

    private Vector3 lastScreenPos;
    private Vector3 lastScreenVel;

    private bool usingTool = false;

    private void Awake()
    {
        tool = GetComponentInParent<ToolBase>();
        antiqueAudioListener = FindObjectOfType<AntiqueAudioListener>();
        cam = Camera.main;

        if (soundEnable)
        {
            monoStereoSound.OnPlay += onAudioPlayed.Invoke;

            monoStereoSound?.Init(tool, loop);
            monoStereoSound?.OnAwake();
        }
    }

    private void Start()
    {
        monoStereoSound?.OnStart();
        monoStereoSound?.SetTimerLength(playInterval);
    }

    private void FixedUpdate()
    {
        OnUpdate();

        Update3DSound();

        if(soundEnable)
        {
            monoStereoSound?.OnUpdate();
        }
    }
    
    public void PlayPickUpSound()
    {
        AudioEvent audioEvent = tool.ToolData.GetAudioEvent(ToolSoundType.PickUp);
        if (audioEvent)
        {
            PlayStereoSound(audioEvent);
        }
    }

    public void PlayPutSound()
    {
        AudioEvent audioEvent = tool.ToolData.GetAudioEvent(ToolSoundType.Put);
        if (audioEvent)
        {
            PlayStereoSound(audioEvent);
        }
    }

    private void PlayStereoSound(AudioEvent audioEvent)
    {
        AudioPlayer p = SerializedMonoSingleton<AudioManager>.Instance.Play(audioEvent);
        // The pan is set once at playback from the tool's screen position, and the one-shot does
        // not follow later movement.
        Vector3 screenPos = cam.WorldToScreenPoint(tool.ToolVisualTrn.position);
        float panStereo = GetPanStereo(screenPos, stereoMinMax);
        p.Source.panStereo = panStereo;
    }

    public void PlayOnce()
    {
        monoStereoSound.PlayOnce();
    }

    public void PlayToolUseSound()
    {
        usingTool = true;

        onToolUseStart?.Invoke();

        if(soundEnable)
        {
            Vector3 toolDirScreenPos = ScreenSound3D.WorldToScreen3DDir(cam, tool.ToolVisualTrn.position) * SCREEN_SOUND_OFFSET;
            Vector3 tInScreenPos = antiqueAudioListener.transform.position + toolDirScreenPos;
            monoStereoSound?.Play(tInScreenPos);
        }
    }

    public float GetStereoVolume()
    {
        Vector3 screenPos = cam.WorldToScreenPoint(tool.ToolVisualTrn.position);

        // Maps screen x from 0..Screen.width onto -1..1, so the screen centre gives 0 and the
        // right edge 1, before CalculateRes turns it into a volume.
        float value = screenPos.x / Screen.width * 2 - 1;

        return CalculateRes(toolStereoMinMax, value);
    }

    private void Update3DSound()
    {
        if (!usingTool)
        {
            return;
        }
        
        Vector3 screenPos = cam.WorldToScreenPoint(tool.ToolVisualTrn.position);
        float value = screenPos.x / Screen.width * 2 - 1;
        float stereoVolume = CalculateRes(toolStereoMinMax, value);

        float toolSpeed = tool.ToolSpeed * TOOL_SPEED_MULTIPLIER;
        // Exponential smoothing toward the current speed: with toolSpeedDamp 0.2 and a 0.02 s
        // fixed step, each step closes only 0.4% of the gap, so pitch and volume change slowly.
        float toolSpeedDampVelocity = Mathf.Lerp(lastToolSpeed, toolSpeed, toolSpeedDamp * Time.fixedDeltaTime);
        lastToolSpeed = toolSpeedDampVelocity;

        float speed01 = Mathf.Clamp(toolSpeedDampVelocity, 0, 1f);

        // The curve is sampled on 0..1, and its output picks a pitch between minPitch and
        // maxPitch.
        float pitchCurve = pitchGraph.Evaluate(Mathf.Clamp01(speed01));
        pitch = Mathf.Lerp(minPitch, maxPitch, pitchCurve);

        float vel = toolSpeedVolumeCurve.Evaluate(toolSpeedDampVelocity);

        DirectionChange(screenPos, vel);

        if (monoStereoSound == null)
        {
            return;
        }

        if (monoStereoSound.Playing)
        {
            if (speedChange && soundEnable)
            {
                monoStereoSound.SetPitch(pitch);

                // Mono is steered toward 1 minus the stereo volume so that, once settled, the two
                // parts add up to 1 before the speed volume curve scales both.
                float mono = Mathf.Lerp(monoStereoSound.MonoVolume, 1f - stereoVolume, Time.fixedDeltaTime * lerpSpeed);
                monoStereoSound.SetMonoVolume(mono * vel);
                float stereo = Mathf.Lerp(monoStereoSound.StereoVolume, stereoVolume, Time.fixedDeltaTime * lerpSpeed);
                monoStereoSound.SetStereoVolume(stereo * vel);
            }
            else if(!speedChange && soundEnable)
            {
                float mono = Mathf.Lerp(monoStereoSound.MonoVolume, 1f - stereoVolume, Time.fixedDeltaTime * lerpSpeed);
                monoStereoSound.SetMonoVolume(mono);
                float stereo = Mathf.Lerp(monoStereoSound.StereoVolume, stereoVolume, Time.fixedDeltaTime * lerpSpeed);
                monoStereoSound.SetStereoVolume(stereo);
            }
        }

        Vector3 toolDirScreenPos = ScreenSound3D.WorldToScreen3DDir(cam, tool.ToolVisualTrn.position) * SCREEN_SOUND_OFFSET;
        Vector3 tInScreenPos = antiqueAudioListener.transform.position + toolDirScreenPos;

        if (soundEnable)
        {
            monoStereoSound?.SetPosition(tInScreenPos);
        }

        // When the tool is not moving or not inside an object, the stored speed is pulled toward
        // zero a second time this step, so the sound winds down faster.
        if (!tool.ToolMove || !tool.IsInObject)
        {
            lastToolSpeed = Mathf.Lerp(lastToolSpeed, 0, toolSpeedDamp * Time.fixedDeltaTime);
        }
    }

    /// <summary>
    /// Returns 1 inside [-stereoArea, stereoArea], a linear falloff across lerpArea beyond either
    /// edge, and 0 further out. With stereoArea 0.5 and lerpArea 0.25, a value of 0.6 lies 0.1 past
    /// the edge and gives 1 - 0.1/0.25 = 0.6, while 0.8 gives 0.
    /// </summary>
    public float CalculateRes(AudioMinMax audioMinMax, float value)
    {
        float actualVol = 0f;

        float minArea = -audioMinMax.stereoArea;
        float maxArea = audioMinMax.stereoArea;
        float lerpArea = audioMinMax.lerpArea;

        if (value >= minArea - lerpArea && value <= maxArea + lerpArea)
        {
            float clampedValue = Mathf.Clamp(value, minArea, maxArea);
            float lerpVal = Mathf.Clamp01(1f - (Mathf.Abs(value - clampedValue) / lerpArea));
            actualVol = (value >= minArea && value <= maxArea) ? 1f : lerpVal;
        }

        return actualVol;
    }

    private void DirectionChange(Vector3 pos, float volume)
    {
        // Called from FixedUpdate, where Time.deltaTime equals the fixed step, so a check runs
        // about every DIR_CHECK_INTERVAL seconds.
        directionCheckTimer += Time.deltaTime;

        if (directionCheckTimer > DIR_CHECK_INTERVAL)
        {
            directionCheckTimer = 0f;

            Vector3 dir = pos - lastScreenPos;
            // A dot product below toolVelocityDotThreshold means the latest screen movement points
            // largely against the previous one, as in -1 for a full reversal.
            float dot = Vector3.Dot(dir.normalized, lastScreenVel.normalized);
            lastScreenVel += dir;
            lastScreenVel = Vector3.ClampMagnitude(lastScreenVel, 1f);

            if (dot < toolVelocityDotThreshold)
            {
                if (tool.ToolData.HasAudioEvent(ToolSoundType.DirectionChange) && soundEnable)
                {
                    AudioEvent audioEvent = tool.ToolData.GetAudioEvent(ToolSoundType.DirectionChange);
                    AudioPlayer p = SerializedMonoSingleton<AudioManager>.Instance.Play(audioEvent);
                    // The reversal one-shot gets louder with both the speed volume and the
                    // sharpness of the turn.
                    p.speedVolumeMultiplier = volume * Mathf.Abs(dot);
                    if (p)
                    {
                        Vector3 dirScreenPos = ScreenSound3D.WorldToScreen3DDir(cam, tool.ToolVisualTrn.position);
                        p.transform.position = antiqueAudioListener.transform.position + dirScreenPos;
                    }
                }
                onDirChanged?.Invoke();
            }

            lastScreenPos = pos;
            lastScreenVel = dir;
        }
    }

    public Vector3 GetMonoPosition() {
        Vector3 dirScreenPos = ScreenSound3D.WorldToScreen3DDir(cam, tool.ToolVisualTrn.position);
        
        return antiqueAudioListener.transform.position + dirScreenPos;
    }
    
    private float GetPanStereo(Vector3 screenPos, AudioMinMax audioMinMax)
    {
        // Only screen x inside 0.5 ± stereoXWidth affects the pan. With the default 0.2, x at 60%
        // of the width stays inside 0.3..0.7, is rescaled to (0.6-0.3)/0.4 = 0.75, mapped to a pan
        // of 0.5 and finally limited to ±stereoArea.
        float panStereo = screenPos.x / Screen.width;
        panStereo = Mathf.Clamp(panStereo, 0.5f - stereoXWidth, 0.5f + stereoXWidth);
        panStereo = (panStereo - (0.5f - stereoXWidth)) / (stereoXWidth * 2);

        return Mathf.Clamp(Mathf.Lerp(-1f, 1f, panStereo), -audioMinMax.stereoArea, audioMinMax.stereoArea);
    }

    private void OnDestroy()
    {
        // Stops the looping source and raises onToolUseStop before the MonoStereoSound is torn
        // down.
        StopToolUseSound();

        monoStereoSound?.OnDestroy();

        usingTool = false;
    }

    public void StopToolUseSound()
    {
        monoStereoSound?.Stop();

        usingTool = false;

        onToolUseStop?.Invoke();

        useAudioPlayer_back?.Stop();
        useAudioPlayer_back = null;
    }

    public void UsingToolEnabled()
    {
        usingTool = true;
    }

    public void UsingToolDisabled()
    {
        usingTool = false;
    }

    public void SetPlayInterval(float interval)
    {
        playInterval = interval;
        monoStereoSound?.SetTimerLength(playInterval);
    }

    /// <summary>
    /// Hook for subclasses, run at the start of every FixedUpdate before the sound is updated.
    /// </summary>
    protected virtual void OnUpdate()
    {

    }
}
