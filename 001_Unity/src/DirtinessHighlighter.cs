/*
 * Drives a global shader highlight that tints clean, dirty and smudge areas while the Hint input
 * is held, once completion reaches the selected antique's unlock percentage. Awake subscribes to
 * game-clear, completion and reset events and to the Hint input; Start reads and broadcasts the
 * threshold and dirty color. Input calls BlinkHighlight, which fades strength in along a curve.
 * Release, the Steam overlay closing, or passing holdTime calls FadeOutHighlight, which waits so
 * each blink lasts at least minBlinkTime, then fades out and blacks out the dirty and smudge
 * colors. Update advances the shared blinkTimer that these steps read.
 */
using System;
using System.Collections;
using System.Collections.Generic;
using UnityEngine;
using UnityEngine.Events;
using UnityEngine.InputSystem;
using UnityEngine.UI;
using Steamworks;

public class DirtinessHighlighter : MonoBehaviour
{
    /// <summary>
    /// Sent to the shader as _HighlightMultiplierMin on every strength update.
    /// </summary>
    [SerializeField] [Range(0f, 1f)] private float highlightMin = 0.5f;
    /// <summary>
    /// Seconds after a blink starts at which Update forces a fade-out even if the key is still
    /// held; also the upper clamp on the fade-out delay.
    /// </summary>
    [SerializeField] private float holdTime = 1f;

    private float unlockPercentage;
    [SerializeField] private AnimationCurve fadeInCurve;
    [SerializeField] private AnimationCurve fadeOutCurve;
    [Space]
    [SerializeField] private float minBlinkTime;
    [SerializeField] private float fadeDuration;
    [SerializeField][ColorUsage(true,true)] private Color cleanColor;
    [SerializeField] [ColorUsage(true, true)] private Color dirtyColor;
    [SerializeField] [ColorUsage(true, true)] private Color smudgeColor;

    [Space]
    private bool highlighting;
    private float blinkTimer;
    private bool gameClear;
    /// <summary>
    /// Ensures OnHighlightHold fires once per blink.
    /// </summary>
    private bool minHold;
    [SerializeField] private UnityEvent onHighlightingStart;
    /// <summary>
    /// Copy of the inspector dirty color taken in Start, restored by SetDefault.
    /// </summary>
    private Color firstDirtColor;

    public static bool Unlock { get; private set; }
    /// <summary>
    /// Set when the Steam overlay closes; while set, Update polls the bound key directly and
    /// ListenInput ignores Down and Hold.
    /// </summary>
    private bool keyHold;
    private InputAction inputAction;
    private void Awake()
    {
        EventManager.StartListening(EventName.OnGameClearAnimStart, OnGameClear);
        EventManager<float>.StartListening(EventName.OnRefinedCompletionChange, OnPerfectionChange);
        EventManager.StartListening(EventName.OnSetHighlightingDefault, SetDefault);
        InputManager.Instance.StartListen(KeyActionType.Hint,ListenInput);
        // Static, so it is reset on each Awake rather than carried over from an earlier instance.
        Unlock = false;
    }


    void Start()
    {
        // Requires GameManager to have a selected antique before Start runs.
        unlockPercentage = GameManager.Instance.SelectedAntique.unlockPercentage;
        EventManager<float>.TriggerEvent(EventName.OnUnlockPercentageSet,unlockPercentage);
        firstDirtColor = dirtyColor;
        // With a threshold of 0 or below, this call unlocks at once, because 0 >= threshold.
        OnPerfectionChange(0f);
        EventManager<Color>.TriggerEvent(EventName.OnChangeDirtyColor,dirtyColor);
        inputAction = InputManager.Instance.PlayerInputAsset.FindAction("Hint");

        Callback<GameOverlayActivated_t>.Create(OnOverlayActivated);
    }

    void Update()
    {
        // After game clear, Update advances no timer, forces no fade and polls no keys.
        if (gameClear) return;

        blinkTimer += Time.deltaTime;

        if (highlighting)
        {
            if (!minHold && blinkTimer > .70f)
            {
                minHold = true;
                EventManager.TriggerEvent(EventName.OnHighlightHold);
            }
            // highlighting stays true until the fade delay ends, so this can start several
            // DelayedFadeOut coroutines; the first to finish calls StopAllCoroutines, which stops
            // the rest.
            if (blinkTimer > holdTime)
            {
                FadeOutHighlight();
                gameClear = false;
            }
        }

        if (!highlighting)
        {
            if (!keyHold) return;
            if(inputAction.bindings.Count == 0) return;
            // Derives a KeyCode from the last segment of the first binding's override path, e.g.
            // "<Keyboard>/tab" splits into two parts, "tab" becomes "Tab", which parses to
            // KeyCode.Tab.
            string fullPath = inputAction.bindings[0].overridePath;
            string[] parts = fullPath.Split('/');
            if(parts.Length < 2)
            {
                keyHold = false;
                return;
            }
            string keyPart = parts[^1];
            keyPart = char.ToUpperInvariant(keyPart[0]) + keyPart.Substring(1);
            // If parsing fails, polling stops below; if it succeeds but the key was not pressed
            // this frame, the method returns and polls again next frame.
            if (Enum.TryParse(typeof(KeyCode), keyPart, out var result))
            {
                if (Input.GetKeyDown((KeyCode)result))
                {
                    if (!Unlock)
                    {
                        EventManager.TriggerEvent(EventName.OnTabClickFailed);
                    }
                    else
                    {
                        BlinkHighlight();
                    }
                    keyHold = false;
                }
                else
                {
                    return;
                }
            }
            keyHold = false;
        }
    }

    /// <summary>
    /// m_bActive of 0 means the overlay closed: any blink is faded out and keyHold is set so Update
    /// waits for a fresh press. Opening the overlay stops that polling.
    /// </summary>
    private void OnOverlayActivated(GameOverlayActivated_t callbackData)
    {
        if (callbackData.m_bActive == 0)
            {
                if (highlighting)
                {
                    FadeOutHighlight();
                }
                highlighting = false;
                keyHold = true;
            }
            else
            {
                keyHold = false;
            }
    }

    private void OnPerfectionChange(float percentage)
    {
        if (percentage >= unlockPercentage)
        {
            // Unsubscribing once the threshold is met makes this unlock happen a single time.
            EventManager<float>.StopListening(EventName.OnRefinedCompletionChange, OnPerfectionChange);
            EventManager.TriggerEvent(EventName.OnUnlockTab);
            Unlock = true;
        }
    }

    public void SetDefault()
    {
        dirtyColor = firstDirtColor;
        // When no blink is active, the restored color is applied by the next BlinkHighlight.
        if (highlighting)
        {
            SetHighlightColor(cleanColor, dirtyColor, smudgeColor);
        }
    }

    private void ListenInput(InputState inputState)
    {
        if (Unlock)
        {
            // While keyHold is set, Down and Hold are left to the polling in Update.
            if ((inputState == InputState.Down || inputState == InputState.Hold) && !keyHold)
            {
                BlinkHighlight();
            }

            else if (inputState == InputState.Up)
            {
                FadeOutHighlight();
            }
        }
        else
        {
            if (inputState == InputState.Down)
            {
                EventManager.TriggerEvent(EventName.OnTabClickFailed);
            }
        }
    }

    private void BlinkHighlight()
    {
        if(highlighting) return;

        highlighting = true;
        minHold = false;
        blinkTimer = 0f;
        // Stops a running fade-out, so its completion cannot black out the colors set for this
        // blink.
        StopAllCoroutines();
        EventManager.TriggerEvent(EventName.OnHighlightingStart);
        onHighlightingStart?.Invoke();
        SetHighlightColor(cleanColor, dirtyColor, smudgeColor);
        SetHighlightStrength(0f);
        StartCoroutine(HighlightRoutine(fadeInCurve, fadeDuration));
    }

    private void FadeOutHighlight()
    {
        if (highlighting)
        {
            // Example: minBlinkTime 0.3 and release at blinkTimer 0.1 waits 0.2 s; release after
            // 0.3 s waits 0.
            float remain = Mathf.Clamp(minBlinkTime - blinkTimer, 0f, holdTime);
            StartCoroutine(DelayedFadeOut(remain));
        }
    }
    
    IEnumerator DelayedFadeOut(float delay)
    {
        // WaitForSeconds 대신 Realtime 기반으로 대기 (타임스케일 영향 없이)
        yield return new WaitForSecondsRealtime(delay);

        // Cleared only after the wait, so a press during the wait does not restart the blink.
        highlighting = false;
        // Stops a fade-in still running, so two curves don't write strength at once.
        StopAllCoroutines();
        StartCoroutine(HighlightRoutine(fadeOutCurve, fadeDuration,
            () =>
            {
                SetHighlightColor(cleanColor, Color.black,Color.black);
            }));
    }
    
    
    /// <summary>
    /// Advances t by deltaTime/time, so time 0.5 at 60 fps takes about 30 frames; the final sample
    /// is taken just below t = 1.
    /// </summary>
    private IEnumerator HighlightRoutine(AnimationCurve curve, float time, Action onComplete = null)
    {
        float t = 0f;
        while (t < 1f)
        {
            float sample = curve.Evaluate(t);
            SetHighlightStrength(sample);
            t += Time.deltaTime / time;
            yield return null;
        }
        onComplete?.Invoke();
    }


    public void SetHighlightColor(Color _cleanColor, Color _dirtyColor, Color _smudgeColor)
    {
        // Global values, read by every shader that uses these property names.
        Shader.SetGlobalColor("_HighlightColorClean", _cleanColor);
        Shader.SetGlobalColor("_HighlightColorDirty", _dirtyColor);
        Shader.SetGlobalColor("_HighlightColorSmudge", _smudgeColor);
    }

    private void OnGameClear()
    {
        InputManager.Instance?.StopListen(KeyActionType.Hint, ListenInput);
        StopAllCoroutines();
        if (highlighting)
        {
            // The delayed fade is started after StopAllCoroutines, so it still runs after game
            // clear.
            FadeOutHighlight();
        }
        gameClear = true;
    }

    public void SetHighlightStrength(float sample)
    {
        Shader.SetGlobalFloat("_HighlightStrength", sample);
        Shader.SetGlobalFloat("_HighlightMultiplierMin", highlightMin);
        // Broadcasts the sample so listeners can follow the same strength.
        EventManager<float>.TriggerEvent(EventName.OnSetHighlightStrength, sample);
    }

    private void OnDestroy()
    {
        // Null-conditional because InputManager may already be gone during teardown.
        InputManager.Instance?.StopListen(KeyActionType.Hint, ListenInput);
        EventManager.StopListening(EventName.OnGameClearAnimStart, OnGameClear);
        EventManager<float>.StopListening(EventName.OnRefinedCompletionChange, OnPerfectionChange);
        EventManager.StopListening(EventName.OnSetHighlightingDefault, SetDefault);
    }

}
