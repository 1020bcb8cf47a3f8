/*
 * Drives the music box's sounds from rotation and music events. OnRotateChange sums reported
 * rotation and, every 0.1 seconds, starts or stops a rotation loop with random one-shot ticks.
 * OnMusicStart plays a dry and a reverb track crossfaded by cap state, bends their pitch near the
 * end, and holds the BGM effect on MusicSFX until OnMusicStop restores Default. Cap open and close
 * crossfade the two tracks, game clear fades them out, and scene change restores the BGM effect.
 */
using System.Collections;
using System.Collections.Generic;
using UnityEngine;
using POP;
using POP.Sound;
using UnityEngine.Events;

public class WindupSound : MonoBehaviour
{
    [SerializeField] private AudioEvent rotateLoopAE;
    [SerializeField] private AudioEvent rotateAE;
    [SerializeField] private AudioEvent musicAE;
    [SerializeField] private AudioEvent musicReverbAE;

    [SerializeField] private float graduationAngle;

    [SerializeField] private float minDuration = 1f;
    [SerializeField] private float maxDuration = 3f;

    [SerializeField] private float musicFadeDuration = 1f;

    [SerializeField] 
    private AntiquePart cap;

    [SerializeField]
    private float pitchChangeDuration = 4f;

    /// <summary>
    /// Pitch offset in semitones reached by the end of playback; -1 drops one semitone.
    /// </summary>
    [SerializeField]
    private float minPitchValue = -1;

    [SerializeField] 
    private float autoFadeDuration = 5f;

    [SerializeField] private UnityEvent onRotateSoundStart;
    [SerializeField] private UnityEvent onRotateSoundStop;

    private AudioPlayer musicPlayer;
    private AudioPlayer musicPlayer_reverb;
    private AudioPlayer rotateLoopPlayer;

    /// <summary>
    /// Rotation summed since the last check.
    /// </summary>
    private float loopStoredAngle;

    /// <summary>
    /// Seconds since the last check. It grows in Update and is reset only in OnRotateChange, so the
    /// first report after a pause is checked at once.
    /// </summary>
    private float timer;

    private const float CHECK_INTERVAL = 0.1f;

    private bool rotating;

    private Coroutine musicCoroutine;
    private Coroutine musicCoroutine_reverb;
    private Coroutine musicPitchCoroutine;
    private Coroutine rotateCoroutine;

    private void Update()
    {
        timer += Time.deltaTime;
    }

    private void Start()
    {
        EventManager.StartListening(EventName.OnSceneChangeStart, BGMEffectOff);
        EventManager.StartListening(EventName.OnGameClear, OnGameClear);
    }

    public void OnRotateChange(float angle)
    {
        loopStoredAngle += angle;
        // if angle not changing for 0.1 seconds, make a stop sound
        if (timer > CHECK_INTERVAL)
        {
            // The same 0.1 also serves as an angle threshold: more than 0.1 degrees summed in the
            // window starts the loop, and less stops it, so zero-angle reports stop it at the next
            // check.
            if (loopStoredAngle > CHECK_INTERVAL && rotating == false)
            {
                rotating = true;
                OnRotateStart();
            }
            else if (loopStoredAngle < CHECK_INTERVAL && rotating == true)
            {
                rotating = false;
                OnRotateStop();
            }

            loopStoredAngle = timer = 0;
        }
        
        // Every rotation report stops any music still playing.
        OnMusicStop();
    }

    public void OnMusicStart(float duration)
    {
        loopStoredAngle = 0;
        musicPlayer = SerializedMonoSingleton<AudioManager>.Instance.Play(musicAE);
        musicPlayer_reverb = SerializedMonoSingleton<AudioManager>.Instance.Play(musicReverbAE);

        // With the cap triggered the dry track is audible and the reverb silent, otherwise the
        // reverse; OnCapOpen and OnCapClose later fade between them.
        if (cap.Triggered == true)
        {
            musicPlayer.VolumeMultiplier = 1;
            musicPlayer_reverb.VolumeMultiplier = 0;
        }
        else
        {
            musicPlayer.VolumeMultiplier = 0;
            musicPlayer_reverb.VolumeMultiplier = 1;
        }

        // Start Music Check SFX
        EventManager<BgmEffectEvent>.TriggerEvent(EventName.OnBGMEffectStart, BgmEffectEvent.MusicSFX);
        // Subscribing after the trigger keeps this component from answering its own MusicSFX
        // event.
        EventManager<BgmEffectEvent>.StartListening(EventName.OnBGMEffectStart, BlockAllBGMEffect);

        musicPitchCoroutine = StartCoroutine(SetPitch(duration));

        // Winding has ended once music starts, so the rotate loop and its tick coroutine are torn
        // down here.
        if (rotateLoopPlayer)
        {
            rotateLoopPlayer.Stop();
            if (rotateCoroutine != null) StopCoroutine(rotateCoroutine);
            rotateCoroutine = null;
            rotating = false;
            onRotateSoundStop?.Invoke();
            rotateLoopPlayer = null;
        }
    }

    private void BlockAllBGMEffect(BgmEffectEvent bgmEffectEvent)
    {
        // Any other BGM effect request is answered by re-sending MusicSFX; unsubscribing around
        // that send keeps it from calling this method again.
        EventManager<BgmEffectEvent>.StopListening(EventName.OnBGMEffectStart, BlockAllBGMEffect);
        EventManager<BgmEffectEvent>.TriggerEvent(EventName.OnBGMEffectStart, BgmEffectEvent.MusicSFX);
        EventManager<BgmEffectEvent>.StartListening(EventName.OnBGMEffectStart, BlockAllBGMEffect);
    }

    private IEnumerator SetPitch(float duration)
    {
        float timer = 0;

        while (timer < duration)
        {
            timer += Time.deltaTime;
            // Pitch stays at 0 semitones until the last pitchChangeDuration seconds. With duration
            // 8 and pitchChangeDuration 4, the ratio is 0.5 at 6 s, giving -0.5 semitones and a
            // pitch of about 0.971, and about 0.944 at the end. A duration shorter than
            // pitchChangeDuration bends from the start and never reaches minPitchValue.
            float timeRatio = timer - Mathf.Max(0, duration - pitchChangeDuration);
            timeRatio /= pitchChangeDuration;
            float pitchToSet = Mathf.Lerp(0, minPitchValue, Mathf.Clamp01(timeRatio));
            // 1.05946 is the equal-tempered semitone ratio, so this turns semitones into a pitch
            // multiplier.
            pitchToSet = Mathf.Pow(1.05946f, pitchToSet);
            musicPlayer.Source.pitch = pitchToSet;
            musicPlayer_reverb.Source.pitch = pitchToSet;
            yield return null;
        }
    }

    public void OnMusicStop()
    {
        // Does nothing when no music is playing, which is the usual case for the call in
        // OnRotateChange.
        if (musicPlayer)
        {
            if (musicPlayer)
            {
                musicPlayer.Stop();
            }
            
            if (musicPlayer_reverb)
            {
                musicPlayer_reverb.Stop();
            }

            if (musicPitchCoroutine != null) StopCoroutine(musicPitchCoroutine);
            musicPlayer = musicPlayer_reverb = null;
            musicPitchCoroutine = null;

            EventManager<BgmEffectEvent>.StopListening(EventName.OnBGMEffectStart, BlockAllBGMEffect);
            EventManager<BgmEffectEvent>.TriggerEvent(EventName.OnBGMEffectStart, BgmEffectEvent.Default);
        }
    }

    public void OnCapOpen()
    {
        if (musicPlayer == null) return;
        // Running fades are stopped first and new ones start from the current volumes, so a quick
        // open then close reverses smoothly.
        if (musicCoroutine != null) StopCoroutine(musicCoroutine);
        if (musicCoroutine_reverb != null) StopCoroutine(musicCoroutine_reverb);
        musicCoroutine = StartCoroutine(FadeVolume(musicPlayer, 1, musicFadeDuration));
        musicCoroutine_reverb = StartCoroutine(FadeVolume(musicPlayer_reverb, 0, musicFadeDuration));
    }

    public void OnCapClose()
    {
        if (musicPlayer == null) return;
        if (musicCoroutine != null) StopCoroutine(musicCoroutine);
        if (musicCoroutine_reverb != null) StopCoroutine(musicCoroutine_reverb);
        musicCoroutine = StartCoroutine(FadeVolume(musicPlayer, 0, musicFadeDuration));
        musicCoroutine_reverb = StartCoroutine(FadeVolume(musicPlayer_reverb, 1, musicFadeDuration));
    }

    private IEnumerator FadeVolume(AudioPlayer player, float value, float duration)
    {
        if (player == null) yield break;
        float timer = 0;
        float startVal = player.VolumeMultiplier;
        while (timer <= duration)
        {
            if (player == null) yield break;
            timer += Time.deltaTime;
            // Mathf.Lerp clamps its factor, so the last frame lands exactly on value even when
            // timer overshoots.
            float t = Mathf.Lerp(startVal, value, timer / duration);
            player.VolumeMultiplier = t;
            yield return null;
        }
    }

    private void OnRotateStart()
    {
        // Only one loop exists at a time; a start while it plays does nothing.
        if (rotateLoopPlayer == null)
        {
            rotateLoopPlayer = SerializedMonoSingleton<AudioManager>.Instance.Play(rotateLoopAE, null);
            rotateCoroutine = StartCoroutine(PlayRotationAE());
            onRotateSoundStart?.Invoke();
        }
    }

    public void OnRotateStop()
    {
        rotating = false;
        rotateLoopPlayer?.Stop();
        rotateLoopPlayer = null;
        if (rotateCoroutine != null) StopCoroutine(rotateCoroutine);
        onRotateSoundStop?.Invoke();
        loopStoredAngle = 0;
    }

    private IEnumerator PlayRotationAE()
    {
        while (true)
        {
            // Each tick waits a random interval between minDuration and maxDuration, repeating
            // until OnRotateStop or OnMusicStart stops the coroutine.
            float rotateInterval = UnityEngine.Random.Range(minDuration, maxDuration);
            yield return new WaitForSeconds(rotateInterval);
            SerializedMonoSingleton<AudioManager>.Instance.Play(rotateAE);
        }
    }

    private void BGMEffectOff()
    {
        EventManager<BgmEffectEvent>.StopListening(EventName.OnBGMEffectStart, BlockAllBGMEffect);
        EventManager<BgmEffectEvent>.TriggerEvent(EventName.OnBGMEffectStart, BgmEffectEvent.Default);
    }

    private void OnGameClear()
    {
        if (musicPlayer != null)
        {
            musicPlayer.ReleaseAfterFadeOut(autoFadeDuration);
        }
        
        if (musicPlayer_reverb != null)
        {
            musicPlayer_reverb.ReleaseAfterFadeOut(autoFadeDuration);
        }
    }

    private void OnDestroy()
    {
        if (musicPlayer)
        {
            musicPlayer.Stop();
        }

        if (musicPlayer_reverb)
        {
            musicPlayer_reverb?.Stop();
        }

        if (rotateLoopPlayer)
        {
            rotateLoopPlayer.Stop();
        }
        
        EventManager.StopListening(EventName.OnSceneChangeStart, BGMEffectOff);
        EventManager<BgmEffectEvent>.StopListening(EventName.OnBGMEffectStart, BlockAllBGMEffect);
        EventManager.StopListening(EventName.OnGameClear, OnGameClear);
    }
}
