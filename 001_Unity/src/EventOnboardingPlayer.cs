/*
 * Shows the current stage's event-driven onboarding lines. Each entry listens for its appear
 * event. When that event fires, the localized line is added to the onboarding manager, a listener
 * on the entry's clear event is registered to remove the line, and the appear listener is dropped
 * so the entry plays once. Game clear and destruction unsubscribe every listener still held in the
 * two dictionaries.
 */
using System.Collections.Generic;
using UnityEngine;
using Localization;

public class EventOnboardingPlayer : MonoBehaviour
{
    /// <summary>
    /// Keyed by event name, so two entries sharing an appear event, or later a clear event, would
    /// make Dictionary.Add throw.
    /// </summary>
    private Dictionary<EventName, System.Action> appearActions = new Dictionary<EventName, System.Action>();
    private Dictionary<EventName, System.Action> clearActions = new Dictionary<EventName, System.Action>();

    [SerializeField] private float showDelay = 1f;
    
    private int curIdx;
    /// <summary>
    /// Starts true so an OnGameClear arriving before OnStartClean is ignored; a clean start sets it
    /// false so the next clear unsubscribes exactly once.
    /// </summary>
    private bool clear = true;
    private OnboardingData[] datas;
    
    void Start()
    {
        EventManager.StartListening(EventName.OnGameClear, OnGameClear);
        EventManager.StartListening(EventName.OnStartClean, OnGameStart);

        StartListeningEvent();
    }

    private void StartListeningEvent()
    {
        StageDataSO stage = MonoSingleton<GameManager>.Instance.CurStage;
        if (stage == null) return;

        this.datas = stage.eventOnboardings;
        if (datas == null) {
            return;
        }
        foreach (OnboardingData data in datas)
        {
            // Each foreach iteration has its own data variable, so each lambda plays its own
            // entry.
            System.Action action = () => { PlayOnboarding(data); };
            this.appearActions.Add(data.AppearEvent, action);
            EventManager.StartListening(data.AppearEvent, action);
        }
    }

    private void PlayOnboarding(OnboardingData data)
    {
        string str = MonoSingleton_Destroy<LocalizationManager>.Instance.GetString(data.Key);
        MonoSingleton_Destroy<OnboardingManager>.Instance.AddOnboardingLine(data, str);

        System.Action action = () => { RemoveOnboarding(data); };
        this.clearActions.Add(data.ClearEvent, action);
        // The clear listener stays registered after the line is removed; DisabledAll is what drops
        // it.
        EventManager.StartListening(data.ClearEvent, action);

        if (this.appearActions.ContainsKey(data.AppearEvent))
        {
            EventManager.StopListening(data.AppearEvent, this.appearActions[data.AppearEvent]);
        }
        // Removing the key after unsubscribing keeps DisabledAll from touching a listener that was
        // already dropped.
        this.appearActions.Remove(data.AppearEvent);
    }

    private void RemoveOnboarding(OnboardingData data)
    {
        MonoSingleton_Destroy<OnboardingManager>.Instance.RemoveOnboardingLine(data.Key);
    }
    
    private void OnGameStart()
    {
        clear = false;
    }

    private void OnGameClear()
    {
        if (this.clear)
        {
            return;
        }

        this.clear = true;
        DisabledAll();
    }
    
    private void DestroyAll()
    {
        MonoSingleton_Destroy<OnboardingManager>.Instance.RemoveAll();
    }

    /// <summary>
    /// Unsubscribes and forgets every entry, but does not register the stage's entries again.
    /// </summary>
    public void ResetGame()
    {
        DisabledAll();
        appearActions?.Clear();
        clearActions?.Clear();
        clear = false;
        this.datas = null;
    }
    
    private void DisabledAll()
    {
        foreach (KeyValuePair<EventName, System.Action> kvp in this.appearActions)
        {
            EventManager.StopListening(kvp.Key, kvp.Value);
        }
        
        foreach (KeyValuePair<EventName, System.Action> kvp in this.clearActions)
        {
            EventManager.StopListening(kvp.Key, kvp.Value);
        }
    }

    private void OnDestroy()
    {
        DisabledAll();
        EventManager.StopListening(EventName.OnGameClear, OnGameClear);
        EventManager.StopListening(EventName.OnStartClean, OnGameStart);
    }
}
