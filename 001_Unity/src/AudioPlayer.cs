/*
 * Wraps an AudioSource that it adds to itself, and drives playback for one pooled sound. Setting
 * resets the player and copies the event and element settings onto the source. Play or PlayOneShot
 * then start the clip and an optional fade-in, and schedule either a fade-out that ends in release
 * or a plain release at clip end. ReleaseSelf hands the player back to SoundPool, whose release
 * hook calls OnRelease. OnRelease clears the data and raises OnReleased.
 */
using System;
using System.Collections;
using UnityEngine;
using UnityEngine.Audio;
using Sirenix.OdinInspector;
using POP.Sound;

/// <summary>
/// 실제 AudioSource를 포함하고 재생, 정지 등의 행동을 담당하는 클래스입니다.
/// </summary>
public class AudioPlayer : MonoBehaviour
{
    protected AudioSource audioSource;
    public AudioSource Source => audioSource;

    protected AudioElement element;
    public AudioElement Element => element;

    protected AudioEvent audioEvent;
    public AudioEvent Event => audioEvent;
    public float StartTime { get; private set; }
    public int Id { get; private set; }

    protected float volume;
    public float Volume => volume;

    public bool Fading { get; private set; }

    protected float volumeMultiplier;
    public float VolumeMultiplier { get => volumeMultiplier; set => volumeMultiplier = value; }

    public float speedVolumeMultiplier = 1;

    protected float fadeMultiplier;

    public AudioLowPassFilter lowpassFilter;
    public AudioHighPassFilter highpassFilter;

    public Action<AudioPlayer> OnPlay;
    public Action<AudioPlayer> OnReleased;

    private void Awake()
    {
        Init();
    }

    /// <summary>
    /// 초기화 함수
    /// </summary>
    public void Init()
    {
        audioSource = gameObject.AddComponent<AudioSource>();
        audioSource.playOnAwake = false;
        audioSource.volume = 0;
    }

    /// <summary>
    /// Recomputes the source volume each frame from all four factors. For example, volume 0.8,
    /// multiplier 1, fade 0.5 and speed 1 give 0.4. This overrides any volume written directly to
    /// the source earlier in the frame, such as the 1 set in Play.
    /// </summary>
    private void LateUpdate()
    {
        if(audioSource)
            audioSource.volume = volume * volumeMultiplier * fadeMultiplier * speedVolumeMultiplier;
    }

    /// <summary>
    /// Plays the clip of the passed element, but FadeInOrNot and CalculateFadeOutTime use the
    /// element stored by Setting. Without a fade-out plan, the player releases itself after the
    /// clip length divided by pitch, so 3 s at pitch 1.5 gives 2 s.
    /// </summary>
    public virtual void PlayOneShot(AudioElement element)
    {
        if (Event)
        {
            audioSource.time = Event.StartOffset;
        }

        audioSource.PlayOneShot(element.Clip);

        FadeInOrNot();
        var value = CalculateFadeOutTime(true);
        if (!value)
        {
            if (audioSource.loop)
                Debug.LogWarning("Play OneShot은 루프 재생을 지원하지 않습니다.");
            StartCoroutine(ReleaseCoroutine(element.Clip.length / audioSource.pitch));
        }

        StartTime = UnityEngine.Time.time;
        volumeMultiplier = 1;

        OnPlay?.Invoke(this);
    }

    /// <summary>
    /// Clip assignment and playback wait one frame inside a local coroutine, while volumeMultiplier
    /// is set to 1 at once. StartTime and OnPlay follow only after that frame. A looping clip gets
    /// no timed release.
    /// </summary>
    public virtual void Play(AudioElement element)
    {
        StartCoroutine(Stt());
        IEnumerator Stt()
        {
            yield return null;
            audioSource.clip = element.Clip;

            if (Event)
            {
                audioSource.time = Event.StartOffset;
            }

            audioSource.Play();
            audioSource.volume = 1;

            FadeInOrNot();
            var value = CalculateFadeOutTime(true);
            if (!value)
            {
                // StartCoroutine cannot run on an inactive object, so the timed release is
                // scheduled only while the player is active.
                if (!audioSource.loop && gameObject.activeInHierarchy)
                {
                    StartCoroutine(ReleaseCoroutine(element.Clip.length / audioSource.pitch));
                }
            }

            StartTime = UnityEngine.Time.time;
            OnPlay?.Invoke(this);
        }

        volumeMultiplier = 1;

    }

    /// <summary>
    /// 오디오를 중단합니다.
    /// </summary>
    public void Stop()
    {
        // Does nothing when no element is set. Otherwise the element's fade-out time chooses
        // between a fade that releases at its end and an immediate release.
        if (element == null) return;
        if (element.FadeOutTime > 0)
        {
            FadeOut(element.FadeOutTime, true);
        }
        else
        {
            ReleaseSelf();
        }
    }

    /// <summary>
    /// 타겟에 부착시키는 함수입니다.
    /// </summary>
    public void SetTarget(Transform target)
    {
        transform.SetParent(target);
        transform.localPosition = Vector3.zero;
    }

    /// <summary>
    /// 풀에서 사용되는 함수
    /// </summary>
    public void OnGet()
    {
        // Detaching moves the player out from under the pool root, and stopping coroutines drops
        // leftover timers. Each get takes a new Id from the shared AudioManager counter.
        audioSource.gameObject.SetActive(true);
        audioSource.transform.SetParent(null);
        StopAllCoroutines();

        Id = AudioManager.AudioCount++;
    }

    /// <summary>
    /// 풀에서 사용되는 함수
    /// </summary>
    public void OnRelease()
    {
        audioSource.Stop();
        audioSource.gameObject.SetActive(false);
        // ResetData runs before OnReleased, so listeners see a player that is already cleared.
        ResetData();

        OnReleased?.Invoke(this);
    }

    public void SetFilterFrequency(float frequency)
    {
        lowpassFilter.cutoffFrequency = frequency;
    }

    private void OnDestroy()
    {
        if (Application.isPlaying && gameObject.activeInHierarchy)
            ReleaseSelf();
    }

    /// <summary>
    /// 리셋해주는 함수
    /// </summary>
    public void ResetData()
    {
        audioSource.transform.position = Vector3.zero;
        audioSource.clip = default;
        audioSource.volume = 0;
        audioSource.pitch = 1;
        speedVolumeMultiplier = 1;
        audioSource.loop = false;
        audioSource.rolloffMode = AudioRolloffMode.Logarithmic;
        audioSource.minDistance = 1;
        audioSource.maxDistance = 500;
        audioSource.outputAudioMixerGroup = default;
        audioSource.spatialBlend = 0;
        audioSource.panStereo = 0;
        audioSource.time = 0;
        name = "Audio Player";
        volume = 0;
        // After a reset volumeMultiplier is 0, so LateUpdate keeps the source silent until Play or
        // PlayOneShot sets it to 1.
        volumeMultiplier = 0;
        fadeMultiplier = 1;
        element = default;
        StopAllCoroutines();
    }

    /// <summary>
    /// 세팅해주는 함수
    /// </summary>
    public void Setting(AudioEvent audioEvent, AudioElement clipElement, AudioMixerGroup mixer)
    {
        ResetData();
        this.audioEvent = audioEvent;
        element = clipElement;
        audioSource.outputAudioMixerGroup = mixer;

        if (audioEvent)
        {
            audioSource.loop = audioEvent.Loop;
            audioSource.time = audioEvent.StartOffset;
            audioSource.rolloffMode = audioEvent.AudioRolloffMode;
            if (audioSource.rolloffMode == AudioRolloffMode.Custom)
                audioSource.SetCustomCurve(AudioSourceCurveType.CustomRolloff, audioEvent.AudioRolloffCurve);

            if (audioEvent.spatialBlendMode == AudioEvent.SpatialBlendMode.Linear)
                audioSource.spatialBlend = audioEvent.SpatialBlend;
            else
                audioSource.SetCustomCurve(AudioSourceCurveType.SpatialBlend, audioEvent.SpatialBlendCurve);
        }
        else
        {
            audioSource.spatialBlend = 0;
        }


        // Without an element or clip, the player keeps pitch 1 and volume 0 from the reset.
        if (element == null || element.Clip == null)
        {
            return;
        }

        audioSource.pitch = element.GetPitch();
        audioSource.clip = element.Clip;
        name = audioSource.clip.name;
        volume = element.Volume;
    }

    /// <summary>
    /// 클립 재생 시 페이드인 여부
    /// </summary>
    protected virtual void FadeInOrNot()
    {
        if (element == null)
        {
            return;
        }

        // Fade-in time is divided by pitch so it follows the clip's playback; for example, 1 s at
        // pitch 2 fades over 0.5 s.
        if (element.FadeInTime > 0)
        {
            fadeMultiplier = 0;
            StartCoroutine(FadeCoroutine(0, 1, element.FadeInTime / audioSource.pitch));
        }
        else
        {
            fadeMultiplier = 1;
        }
    }

    public void ReleaseAfterFadeOut(float duration)
    {
        FadeOut(duration, true);
    }

    /// <summary>
    /// 클립 페이드아웃 함수
    /// </summary>
    protected virtual void FadeOut(float duration, bool release = false, float preDelay = 0)
    {
        // Without a pre-delay, stopping all coroutines also cancels a running fade-in or timed
        // release, so only this fade-out goes on. A delayed fade-out lets the fade-in finish first.
        if (preDelay <= 0)
            StopAllCoroutines();
        // The fade starts from the current fadeMultiplier, so cutting in during a fade-in causes
        // no jump in volume.
        StartCoroutine(FadeCoroutine(fadeMultiplier, 0, duration / audioSource.pitch, release, preDelay));
    }

    /// <summary>
    /// 클립 페이드 아웃 타이밍
    /// </summary>
    protected bool CalculateFadeOutTime(bool release)
    {
        // Returns true only when a fade-out was scheduled, and the caller then skips its own timed
        // release.
        if (gameObject == null || element == null || element.Clip == null)
        {
            return false;
        }

        if (audioSource.loop)
        {
            return false;
        }

        if (element.FadeInTime + element.FadeOutTime > element.Clip.length)
        {
            return false;
        }

        if (element.FadeOutTime == 0)
        {
            return false;
        }

        // For a clip of length 4 with fade-out 1 at pitch 2, the fade starts after 1.5 s and lasts
        // 0.5 s, ending at the clip's real end of 2 s. With fade-in 2 plus fade-out 3, the total
        // exceeds the length of 4, so no fade-out is planned.
        var delay = (element.Clip.length - element.FadeOutTime) / audioSource.pitch;
        FadeOut(element.FadeOutTime, release, delay);
        return true;
    }

    /// <summary>
    /// 페이드 인/아웃 시 볼륨을 조절해주는 코루틴
    /// </summary>
    protected virtual IEnumerator FadeCoroutine(float startVolume, float endVolume, float duration, bool release = false, float preDelay = 0)
    {
        if (preDelay > 0)
        {
            yield return new WaitForSeconds(preDelay);
            // After the delay, the fade restarts from the live fadeMultiplier, because a fade-in
            // may have changed it in the meantime.
            startVolume = fadeMultiplier;
        }

        var timer = 0f;

        // A duration of zero or less ends the coroutine at once, leaving fadeMultiplier unchanged
        // and skipping the release step.
        if (duration <= 0)
        {
            yield break;
        }

        Fading = true;

        while (timer < duration)
        {
            timer += Time.deltaTime;

            var t = timer / duration;

            // Lerp clamps t to 1, so the last step lands exactly on endVolume even when the timer
            // overshoots.
            fadeMultiplier = UnityEngine.Mathf.Lerp(startVolume, endVolume, t);

            audioSource.volume = volume * fadeMultiplier * VolumeMultiplier * speedVolumeMultiplier;

            yield return null;
        }

        Fading = false;

        if (release)
        {
            ReleaseSelf();
        }
    }


    protected virtual IEnumerator ReleaseCoroutine(float preDelay)
    {
        yield return new WaitForSeconds(preDelay);

        ReleaseSelf();
    }

    public virtual void ReleaseSelf()
    {
        // Stopping coroutines first keeps a pending fade or timer from releasing the player a
        // second time once it is back in the pool.
        StopAllCoroutines();
        SoundPool.Release(this);
    }
}
