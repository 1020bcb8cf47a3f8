/*
 * Runs the stage-clear result screen. Completion updates arrive through OnRefinedCompletionChange;
 * once one reaches finishButtonActive percent, the wrap-up button and the WrapUp input are
 * unlocked, a single time. On game clear, the last percentage is saved as the stage result, the
 * antique's name and description are filled in, the result canvas and restored image fade in, and
 * dialogue events are subscribed. After the clear dialogue fades and a delay passes, skipping
 * becomes available, and the first skip raises OnSkipSuccessUI.
 */
using System.Collections;
using DG.Tweening;
using InHouse.UILibrary.Runtime.OnOff;
using Localization;
using POP.Sound;
using TMPro;
using UnityEngine;
using UnityEngine.Events;
using UnityEngine.UI;

public class SuccessUI : MonoBehaviour
{
    [SerializeField]
    private CanvasGroup resultCanvas;
    
    [SerializeField]
    private CanvasGroup restoredImage;

    [SerializeField]
    private DescriptionBox descriptionBox;

    [SerializeField]
    private UnityEvent onSuccess;

    [SerializeField]
    private UnityEvent onClearDialogueEnd;

    [SerializeField]
    private UnityEvent onSaveResults;

    /// <summary>
    /// The completion threshold, in percent, at which the finish button unlocks.
    /// </summary>
    [SerializeField]
    [Range(0, 100)]
    private float finishButtonActive = 95;

    /// <summary>
    /// The last completion value received; SaveResult stores it when the stage is cleared.
    /// </summary>
    private float percentage;

    [SerializeField]
    private OnOffBase finishButtonOnoff;
    [SerializeField]
    private Image finishButton;
    [SerializeField]
    private TMP_Text antiqueText;

    [SerializeField]
    private float skipPreDelay = 2;
    [SerializeField]
    private GameObject skip;
    [SerializeField]
    private UnityEvent onCanSkip;
    /// <summary>
    /// Set after skipPreDelay following a dialogue fade, and cleared by the first skip, so one wait
    /// enables one skip event.
    /// </summary>
    private bool canSkip;

    /// <summary>
    /// Keeps the finish button from being unlocked a second time.
    /// </summary>
    private bool clearActive;

    private void Awake()
    {
        EventManager.StartListening(EventName.OnGameClear, ActiveSuccessUI);
        EventManager<float>.StartListening(
            EventName.OnRefinedCompletionChange, 
            ActiveFinishButton
        );
        
        LocalizationManager.Instance.OnLanguageChanged.AddListener(UpdateUI);
        // The Skip input is listened for from the start, but it does nothing until canSkip is set.
        InputManager.Instance.StartListen(KeyActionType.Skip, Skip);

        if (restoredImage)
        {
            restoredImage.alpha = 0f;
        }

        resultCanvas.alpha = 0f;

        if (finishButtonOnoff)
        {
            // The finish button starts off and ignores raycasts until the threshold is reached.
            finishButtonOnoff.Off();
            finishButton.raycastTarget = false;
        }
    }

    public void Skip(InputState state)
    {
        if (state == InputState.Perform)
        {
            Skip();
        }
    }

    /// <summary>
    /// Shared by the input callback above and by any direct call.
    /// </summary>
    public void Skip()
    {
        if (canSkip)
        {
            canSkip = false;
            EventManager.TriggerEvent(EventName.OnSkipSuccessUI);
        }
    }

    private void OnDialogueCompleteFade()
    {
        StartCoroutine(C_WaitCanSkip());
    }

    private void ActiveSuccessUI()
    {
        // Saves before anything else, which also hides the finish button.
        SaveResult();

        resultCanvas.gameObject.SetActive(true);
        onSuccess?.Invoke();

        UpdateUI();

        EventManager.StartListening(EventName.OnDialogueCompleteFade, OnDialogueCompleteFade);

        EventManager.StartListening(EventName.OnDialogueEnd, OnDialogueEnd);

        // After the clear, the WrapUp action no longer raises the finish event.
        InputManager.Instance.StopListen(KeyActionType.WrapUp, OnFinishButtonClicked);

        descriptionBox.UpdateCurrentAntiqueInfo();

        AudioEvent clearSfx = GameManager.Instance.SelectedAntique.GetSound(AntiqueSoundType.Clear);
        if (clearSfx)
        {
            AudioManager.Instance.Play(clearSfx);
        }

        // The sequence waits 0.1 s, fades the result in over 0.3 s, waits 1 s, then fades the
        // restored image over 1 s, so the image is fully visible 2.4 s after the clear.
        Sequence sequence = DOTween.Sequence();
        
        {
            const float DELAY = 0.1f;
            const float DURATION = 0.3f;

            sequence.AppendInterval(DELAY);
            sequence.Append(resultCanvas.DOFade(1, DURATION).SetEase(Ease.OutSine));
        }

        const float RESULT_FADE_DALAY = 1f;
        const float DURATION2 = 1f;

        sequence.AppendInterval(RESULT_FADE_DALAY);

        if (restoredImage)
        {
            sequence.Append(restoredImage.DOFade(1, DURATION2));
        }

        sequence.Play();
    }

    private IEnumerator C_WaitCanSkip()
    {
        yield return new WaitForSeconds(skipPreDelay);

        // If skipping is already enabled, a repeated fade does not run the activation again.
        if (!canSkip)
        {
            canSkip = true;
            onCanSkip?.Invoke();
            skip.gameObject.SetActive(true);

            // Unsubscribing keeps later fades from scheduling more waits.
            EventManager.StopListening(EventName.OnDialogueCompleteFade, OnDialogueCompleteFade);
        }
    }

    private void OnDialogueEnd()
    {
        onClearDialogueEnd?.Invoke();
    }

    private void UpdateUI()
    {
        var curAntique = GameManager.Instance.SelectedAntique.antiqueName;
        // Uses the same key scheme as DescriptionBox, with a _name suffix.
        string key = "chapter_antique_" + curAntique.ToString().ToLowerInvariant() + "_name";
        string name = LocalizationManager.Instance.GetString(key);
        antiqueText.text = name;
    }

    private void ActiveFinishButton(float percentage)
    {
        this.percentage = percentage;

        // The percentage is stored before this early return, so it is kept even when the button
        // logic is skipped.
        if (finishButtonOnoff == null || clearActive)
        {
            return;
        }

        // With the default of 95, a value of 94.99 leaves the button locked and 95 unlocks it.
        if (percentage >= finishButtonActive)
        {
            EventManager.TriggerEvent(EventName.OnUnlockWrapUpButton);
            InputManager.Instance.StartListen(KeyActionType.WrapUp, OnFinishButtonClicked);
            clearActive = true;
            finishButton.raycastTarget = true;
            finishButtonOnoff.On();
        }
    }

    private void OnFinishButtonClicked(InputState state)
    {
        if (state == InputState.Perform)
        {
            EventManager.TriggerEvent(EventName.OnFinishButtonClicked);
        }
    }

    private void SaveResult()
    {
        finishButton.gameObject.SetActive(false);
        
        // CurStage is tested with Unity's object truth check, so nothing is saved when no stage is
        // set.
        if (GameManager.Instance.CurStage)
        {
            SaveSystem.CurSaveData.SetStageResult(GameManager.Instance.CurStage, percentage, ClearState.Clear, true);
            onSaveResults?.Invoke();
        }
    }

    private void OnDestroy()
    {
        LocalizationManager.Instance?.OnLanguageChanged.RemoveListener(UpdateUI);
        EventManager.StopListening(EventName.OnGameClear, ActiveSuccessUI);
        EventManager<float>.StopListening(EventName.OnRefinedCompletionChange, ActiveFinishButton);
        EventManager.StopListening(EventName.OnDialogueCompleteFade, OnDialogueCompleteFade);
        InputManager.Instance?.StopListen(KeyActionType.Skip, Skip);
        InputManager.Instance?.StopListen(KeyActionType.WrapUp, OnFinishButtonClicked);
        EventManager.StopListening(EventName.OnDialogueEnd, OnDialogueEnd);
    }
}
