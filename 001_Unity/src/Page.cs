/*
 * Manages one animated, localized page. The localized string can end with embedded sound commands
 * such as "<?play name>". UpdateText splits them off from the shown text, and the first Active
 * call runs them. Appear and Disappear play directional animator states and call back after the
 * clip length. Only one pending callback exists at a time. Loop-audio events are passed out
 * through the OnLoopAudio delegates, and solo playback switches the BGM effect for the clip's
 * length.
 */
using DG.Tweening;
using Localization;
using POP.Sound;
using System;
using System.Collections;
using System.Collections.Generic;
using UnityEngine;
using UnityEngine.Events;

public class Page : MonoBehaviour
{
    [SerializeField] private Animator animator;
    [SerializeField] private LocalizedText[] texts;
    [SerializeField] private Transform elementRoot;

    private float appearDuration;
    private float disappearDuration;

    private int pageNum;
    public Transform ElementRoot { get => elementRoot; }
    public Action OnDisappearComplete { get; set; }
    public Action OnAppearComplete { get; set; }
    public Action<string, AudioPlayer> OnLoopAudioPlayed { get; set; }
    public Action<string> OnLoopAudioStopped { get; set; }

    private bool showed;
    private Coroutine animCallbackCoroutine;

    private string key = "";

    private const string AUDIO_PLAY_COMMAND = "play";
    private const string AUDIO_STOP_COMMAND = "stop";
    private const string AUDIO_PLAY_SOLO_COMMAND = "playsolo";
    List<string> soundCmds = new List<string>();

    private void Awake()
    {
        UpdateClipDuration();
    }

    private void Start()
    {
        // Registered here, so every completed Disappear deactivates the page after any other
        // handlers.
        OnDisappearComplete += () => { gameObject.SetActive(false); };

        UpdateClipDuration();

        foreach (var item in texts)
        {
            // Turned off on each localized text in Start, before OnLanguageChanged writes the
            // page's own text into them.
            item.HasKey = false;
        }

        LocalizationManager.Instance.OnLanguageChanged.AddListener(OnLanguageChanged);
        OnLanguageChanged();
    }

    private void OnLanguageChanged()
    {
        UpdateText(this.key);
    }

    /// <summary>
    /// In play mode, the localized string is split on "&lt;?". For "Hello &lt;?play rain&gt;
    /// &lt;?stop wind&gt;", the text becomes "Hello" and soundCmds becomes "play rain" and "stop
    /// wind". Outside play mode, each text resolves the key itself in the given language.
    /// </summary>
    public void UpdateText(string key, LanguageType language = LanguageType.KoKR)
    {
        if (texts == null || texts.Length == 0) return;

        this.key = key;
        var correctKey = key;

        if (Application.isPlaying)
        {
            var result = LocalizationManager.Instance.GetString(correctKey);
            var split = result.Split("<?");
            if (split.Length > 1)
            {
                result = split[0].Trim();

                // Cleared only when the new string has commands; otherwise the previous commands
                // stay.
                soundCmds.Clear();
                for (int i = 1; i < split.Length; i++)
                {
                    string cmd = split[i].Trim();
                    // Drops everything from '>' onward, so only the verb and argument remain.
                    if (cmd.Contains('>'))
                    {
                        int index = cmd.IndexOf('>');
                        cmd = cmd.Remove(index);
                    }
                    soundCmds.Add(cmd.Trim());
                }
            }
            foreach (var item in texts)
            {
                item.TMP.text = result;
            }
        }
        else
        {
            foreach (var item in texts)
            {
                item.UpdateText(correctKey, language);
            }
        }
    }

    public void SetPageNumber(int number)
    {
        pageNum = number;
        // Renames the GameObject so pages can be told apart in the hierarchy.
        name = $"Page {pageNum}";
    }

    public void Appear(bool left)
    {
        Active();

        if (left)
        {
            animator.Play("LeftIn");
        }
        else
        {
            animator.Play("RightIn");
        }

        // appearDuration comes from the LeftIn clip and is used for both directions;
        // disappearDuration likewise comes from LeftOut.
        AnimationDelay(OnAppearComplete, appearDuration);
    }

    public void Disappear(bool left)
    {
        // Reactivated so the out animation and the delayed callback can run.
        gameObject.SetActive(true);

        if (left)
        {
            animator.Play("LeftOut");
        }
        else
        {
            animator.Play("RightOut");
        }

        AnimationDelay(OnDisappearComplete, disappearDuration);
    }

    public void Active()
    {
        gameObject.SetActive(true);

        // The showed flag limits sound commands to the first activation of this page instance.
        if (showed) return;
        if (soundCmds == null) return;

        showed = true;

        foreach (var item in soundCmds)
        {
            if (!string.IsNullOrEmpty(item))
            {
                // Each command is the verb followed by one argument, split on a space; split[1] is
                // read for every known verb.
                var split = item.Split(' ');
                switch (split[0])
                {
                    case AUDIO_PLAY_COMMAND:
                        PlaySound(split[1].Trim());
                        break;
                    case AUDIO_STOP_COMMAND:
                        OnLoopAudioStopped?.Invoke(split[1].Trim());
                        break;
                    case AUDIO_PLAY_SOLO_COMMAND:
                        PlaySolo(split[1].Trim());
                        break;
                }
            }
        }
    }

    private void PlaySound(string message)
    {
        StartCoroutine(PlaySoundDelayed(message));
    }

    /// <summary>
    /// Waits half a second and then plays the sound by name; only looping sources are reported, so
    /// a listener can fade them later.
    /// </summary>
    private IEnumerator PlaySoundDelayed(string name)
    {
        float delayTime = 0.5f;

        yield return new WaitForSeconds(delayTime);

        AudioPlayer ap = SerializedMonoSingleton<AudioManager>.Instance.Play(name);

        if (ap.Source.loop)
        {
            OnLoopAudioPlayed?.Invoke(name, ap);
        }
    }

    private void PlaySolo(string message)
    {
        StartCoroutine(PlaySoloDelayed(message));
    }

    /// <summary>
    /// Switches the BGM to the DiarySolo effect for the full length of the solo clip, then back to
    /// Default.
    /// </summary>
    private static IEnumerator PlaySoloDelayed(string name)
    {
        float delayTime = 0.5f;

        yield return new WaitForSeconds(delayTime);

        AudioPlayer ap = SerializedMonoSingleton<AudioManager>.Instance.Play(name);

        EventManager<BgmEffectEvent>.TriggerEvent(EventName.OnBGMEffectStart, BgmEffectEvent.DiarySolo);

        yield return new WaitForSeconds(ap.Source.clip.length);

        EventManager<BgmEffectEvent>.TriggerEvent(EventName.OnBGMEffectStart, BgmEffectEvent.Default);
    }

    /// <summary>
    /// Stops any pending callback before scheduling a new one. A quick Disappear followed by Appear
    /// therefore cannot run the deactivating disappear callback after the page has reappeared.
    /// </summary>
    private void AnimationDelay(Action callback, float delay)
    {
        if (animCallbackCoroutine != null)
            StopCoroutine(animCallbackCoroutine);
        animCallbackCoroutine = StartCoroutine(Co_AnimationDelay());

        IEnumerator Co_AnimationDelay()
        {
            yield return new WaitForSeconds(delay);
            callback?.Invoke();

            animCallbackCoroutine = null;
        }
    }

    /// <summary>
    /// Called in both Awake and Start. It reads the lengths by clip name from the animator
    /// controller; clips other than LeftIn and LeftOut are ignored.
    /// </summary>
    private void UpdateClipDuration()
    {
        foreach (var item in animator.runtimeAnimatorController.animationClips)
        {
            if (item.name == "LeftIn")
            {
                appearDuration = item.length;
                continue;
            }

            if (item.name == "LeftOut")
            {
                disappearDuration = item.length;
                continue;
            }
        }
    }

    private void OnDestroy()
    {
        if (LocalizationManager.Instance != null)
        {
            LocalizationManager.Instance.OnLanguageChanged.RemoveListener(OnLanguageChanged);
        }
    }
}
