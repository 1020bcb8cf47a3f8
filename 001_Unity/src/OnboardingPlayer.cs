/*
 * Shows the current stage's onboarding hints one at a time once the first dialogue ends.
 * AddOnboarding displays a hint and arms its clear trigger, either an event listener or a
 * coroutine waiting for the tab unlock. RemoveOnboarding hides the hint, disarms its trigger,
 * advances curIdx and, after showDelay, shows the next hint, or plays the last hint's guide. A
 * game clear that follows OnStartClean fires every armed trigger, which closes out the sequence.
 */
using System;
using System.Collections;
using System.Collections.Generic;
using System.Linq;
using Febucci.UI.Core;
using Localization;
using UnityEngine;

public class OnboardingPlayer : MonoBehaviour
{
    [SerializeField]
    private float showDelay = 1f;

    /// <summary>
    /// Armed clear triggers keyed by the event that clears them, so at most one armed hint per
    /// event; TabUnlock hints use EventName.None as their key.
    /// </summary>
    private Dictionary<EventName, Action> clearActions = new Dictionary<EventName, Action>();
    /// <summary>
    /// Index into datas of the hint now shown; DisabledAll sets it to 999 so RemoveOnboarding stops
    /// advancing.
    /// </summary>
    private int curIdx = 0;
    private OnboardingData[] datas;

    /// <summary>
    /// Starts true, so a game clear before OnStartClean is ignored.
    /// </summary>
    private bool clear = true;

    void Start()
    {
        EventManager.StartListening(EventName.OnDialogueEnd, OnboardingStart);
        EventManager.StartListening(EventName.OnGameClear, OnGameClear);
        EventManager.StartListening(EventName.OnStartClean, OnGameStart);
    }
    
    private void OnboardingStart()
    {
        var stage = GameManager.Instance.CurStage;
        
        if (stage == null)
            return;
        
        datas = stage.sequentialOnboardings;

        if (datas != null && datas.Length > 0)
            AddOnboarding(datas[0]);

        // Once a stage is present, it unsubscribes so later dialogue ends don't restart the
        // sequence; a null stage returns early and keeps it listening.
        EventManager.StopListening(EventName.OnDialogueEnd, OnboardingStart);
    }

    private void AddOnboarding(OnboardingData onboardingData)
    {
        // Gamepad-only hints on other input are cleared at once, which also moves on to the next
        // hint.
        if (onboardingData.GamePadOnly && !InputManager.Instance.IsGamePad)
        {
            RemoveOnboarding(onboardingData);
            return;
        }

        var key = onboardingData.Key;
        var text = LocalizationManager.Instance.GetString(key);

        if (onboardingData.ClearCondition == ClearCondition.PerformAction)
        {
            var clearEvent = onboardingData.ClearEvent;
            // The lambda is kept in clearActions so the same delegate instance can be unsubscribed
            // later.
            Action clearAction = () => RemoveOnboarding(onboardingData);
            
            clearActions.Add(clearEvent, clearAction);
            EventManager.StartListening(clearEvent, clearActions[clearEvent]);
        }
        else if (onboardingData.ClearCondition == ClearCondition.TabUnlock)
        {
            StartCoroutine(WaitForTabUnlock());
            // The None entry lets DisabledAll clear this hint as well; otherwise the coroutine
            // clears it once the unlock flag is true, at least one second after it starts.
            clearActions.Add(EventName.None, () => RemoveOnboarding(onboardingData));
        }

        IEnumerator WaitForTabUnlock()
        {
            yield return new WaitForSeconds(1);
            yield return new WaitUntil(() => DirtinessHighlighter.Unlock);
            RemoveOnboarding(onboardingData);
        }

        OnboardingManager.Instance.AddOnboardingLine(onboardingData, text);
    }

    private void RemoveOnboarding(OnboardingData onboardingData)
    {
        var key = onboardingData.Key;

        OnboardingManager.Instance.RemoveOnboardingLine(key);
        
        if (onboardingData.ClearCondition == ClearCondition.PerformAction)
        {
            var clearEvent = onboardingData.ClearEvent;
            
            if (clearActions.ContainsKey(clearEvent))
            {
                EventManager.StopListening(clearEvent, clearActions[clearEvent]);
                clearActions.Remove(clearEvent);
            }
        }
        else if (onboardingData.ClearCondition == ClearCondition.TabUnlock)
        {
            clearActions.Remove(EventName.None);
        }

        // With three hints, clearing index 2 makes curIdx 3, so no hint follows and that last
        // hint's guide plays instead.
        if (++curIdx < datas.Length)
        {
            StartCoroutine(ShowNextOnboarding());

            IEnumerator ShowNextOnboarding()
            {
                yield return new WaitForSeconds(showDelay);
                AddOnboarding(datas[curIdx]);
            }
        }
        else
        {
            if (onboardingData.ShowGuide)
                PlayGuide(onboardingData.GuideData);
        }
    }

    private void PlayGuide(GuideData guideData)
    {
        var key = guideData.Key;

        OnboardingManager.Instance.ShowGuide(key, 3, guideData.PreDelay);
    }

    private void OnGameStart()
    {
        clear = false;
    }

    private void OnGameClear()
    {
        if (clear)
            return;

        clear = true;
        DisabledAll();
    }
    
    private void DisabledAll()
    {
        if (datas == null || datas.Length == 0)
            return;
        
        // Copied first because each invoked action removes its own entry from clearActions during
        // the loop.
        var copied = clearActions.Values.ToList();

        if (curIdx < datas.Length)
        {
            // Pushed past the end so the RemoveOnboarding that each action runs does not queue
            // another hint; the guide of a removed hint with ShowGuide can still play.
            curIdx = 999;
            
            foreach (var action in copied)
                action?.Invoke();
        }
    }

    private void OnDestroy()
    {
        EventManager.StopListening(EventName.OnDialogueEnd, OnboardingStart);
        EventManager.StopListening(EventName.OnGameClear, OnGameClear);
        EventManager.StopListening(EventName.OnStartClean, OnGameStart);
        
        foreach (var pair in clearActions)
        {
            // TabUnlock entries under None have no event listener to remove.
            if (pair.Key != EventName.None)
                EventManager.StopListening(pair.Key, pair.Value);
        }
        
        OnboardingManager.Instance?.DestroyAll();
    }
}
