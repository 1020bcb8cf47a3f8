/*
 * Responds to a failed tab click by playing a lock animation and sound and counting the attempt.
 * From the third counted attempt onward, it fires onReachTargetCount. It also shows a localized
 * notice whose [N] placeholder is filled with the selected antique's unlock percentage, and
 * rebuilds that text when the language changes.
 */
using System;
using System.Collections;
using Localization;
using POP.Sound;
using TMPro;
using UnityEngine;
using UnityEngine.Events;

public class LockedTabPopup : MonoBehaviour
{
    [SerializeField]
    private Animator failAnimator;
    [SerializeField]
    private AnimationClip failClip;
    [SerializeField]
    private AudioEvent failSound;
    /// <summary>
    /// Stays true for the length of failClip; clicks during that time are neither counted nor
    /// replayed.
    /// </summary>
    private bool animationPlaying;
    
    private const string LOCKED_TRIGGER = "LockNotification";

    [SerializeField]
    private TMP_Text text;

    private const string INFO_KEY = "tab_lockInfo";
    private const string PERCENTAGE_REPLACE = "[N]";
    private const int TARGET_COUNT = 3;

    [SerializeField]
    private UnityEvent onReachTargetCount;

    private int curCount;

    private void Awake()
    {
        EventManager.StartListening(EventName.OnTabClickFailed, OnUnlockTab);
        LocalizationManager.Instance.OnLanguageChanged.AddListener(SetInfoText);
    }

    private void Start()
    {
        SetInfoText();
    }

    private void OnUnlockTab()
    {
        if (animationPlaying)
        {
            return;
        }

        curCount += 1;
        // Because the test is >=, every counted attempt from the third onward invokes the event
        // again.
        if (curCount >= TARGET_COUNT)
        {
            onReachTargetCount?.Invoke();
        }

        failAnimator?.gameObject.SetActive(true);
        failAnimator?.SetTrigger(LOCKED_TRIGGER);

        AudioManager.Instance.Play(failSound);

        StartCoroutine(C_Active());
    }

    private void SetInfoText()
    {
        string info = LocalizationManager.Instance.GetString(INFO_KEY);
        float unlockPercentage = GameManager.Instance.SelectedAntique.unlockPercentage;
        // F0 rounds to a whole number, so an unlock percentage of 62.4 replaces [N] with 62.
        info = info.Replace(PERCENTAGE_REPLACE, unlockPercentage.ToString("F0"));

        text.text = info;
    }

    private IEnumerator C_Active()
    {
        animationPlaying = true;

        // Waits failClip.length seconds before clicks are counted again.
        yield return new WaitForSeconds(failClip.length);

        animationPlaying = false;
    }

    private void OnDestroy()
    {
        EventManager.StopListening(EventName.OnTabClickFailed, OnUnlockTab);

        if (LocalizationManager.Instance != null)
        {
            LocalizationManager.Instance.OnLanguageChanged.RemoveListener(SetInfoText);
        }
    }
}
