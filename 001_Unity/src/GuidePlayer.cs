/*
 * Follows the same clean-start and clear cycle as the onboarding player. OnStartClean lowers the
 * clear flag, and the first OnGameClear after that unsubscribes the listeners kept in
 * clearActions. PlayGuide shows a guide through the onboarding manager by key, passing 3 and the
 * guide's PreDelay.
 */
using System.Collections.Generic;
using UnityEngine;
using Localization;

public class GuidePlayer : MonoBehaviour
{
    private Dictionary<EventName, System.Action> clearActions = new Dictionary<EventName, System.Action>();

    [SerializeField] private float showDelay = 1f;
    
    private int curIdx;
    /// <summary>
    /// Starts true so a clear event before any clean start does nothing.
    /// </summary>
    private bool clear = true;
    private GuideData[] datas;
    
    void Start()
    {
        EventManager.StartListening(EventName.OnGameClear, OnGameClear);
        EventManager.StartListening(EventName.OnStartClean, OnGameStart);
        
        InitGuide();
    }

    private void InitGuide()
    {
    }

    private void PlayGuide(GuideData guideData)
    {
        MonoSingleton_Destroy<OnboardingManager>.Instance.ShowGuide(guideData.Key, 3, guideData.PreDelay);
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

    private void DisabledAll()
    {
        foreach (KeyValuePair<EventName, System.Action> kvp in this.clearActions)
        {
            EventManager.StopListening(kvp.Key, kvp.Value);
        }
    }

    private void OnDestroy()
    {
        EventManager.StopListening(EventName.OnGameClear, OnGameClear);
        EventManager.StopListening(EventName.OnStartClean, OnGameStart);
        
        // Drops the stored listeners directly, the same way a game clear does.
        foreach (KeyValuePair<EventName, System.Action> kvp in this.clearActions)
        {
            EventManager.StopListening(kvp.Key, kvp.Value);
        }
    }
}
