/*
 * A StageUI that lags one stage behind. Each stage-change event redraws the stage received with
 * the previous event. The select button is hidden while stage-clear and chapter-reveal animations
 * play and shown again when they end.
 */
using Febucci.UI.Core;
using Febucci.UI.Core.Parsing;
using Febucci.UI.Extensions;
using Localization;
using TMPro;
using UnityEngine;

public class StageUIShadow : StageUI
{
    private StageDataSO prev;

    [SerializeField] private GameObject selectButton;

    /// <summary>
    /// Does not call the base Awake, so OnChangeStage is not subscribed directly and only
    /// ChapterChange reacts to stage changes.
    /// </summary>
    protected override void Awake()
    {
        EventManager<StageDataSO>.StartListening(EventName.OnChangeStage, ChapterChange);
        EventManager.StartListening(EventName.OnStageClearAnimStart, InactiveSelectButton);
        EventManager.StartListening(EventName.OnChapterRevealAnimStart, InactiveSelectButton);
        EventManager.StartListening(EventName.OnStageClearAnimEnd, ActiveSelectButton);
        EventManager.StartListening(EventName.OnChapterRevealAnimEnd, ActiveSelectButton);
    }

    void Start()
    {
        // The object starts inactive after its Awake subscriptions are made.
        gameObject.SetActive(false);

        LocalizationManager.Instance.OnLanguageChanged.AddListener(LanguageChange);
    }

    private void ChapterChange(StageDataSO data)
    {
        // The first event only stores its stage, so nothing is drawn until a second event arrives.
        if (prev != null)
        {
            OnChangeStage(prev);
        }

        prev = data;
    }

    private void ActiveSelectButton()
    {
        selectButton?.SetActive(true);
    }

    private void InactiveSelectButton()
    {
        selectButton?.SetActive(false);
    }

    private void LanguageChange()
    {
        // Redraws prev, the stage from the latest event, rather than the one ChapterChange last
        // drew.
        if (prev != null)
        {
            OnChangeStage(prev);
        }
    }

    private void OnDestroy()
    {
        EventManager<StageDataSO>.StopListening(EventName.OnChangeStage, ChapterChange);
        EventManager.StopListening(EventName.OnStageClearAnimStart, InactiveSelectButton);
        EventManager.StopListening(EventName.OnChapterRevealAnimStart, InactiveSelectButton);
        EventManager.StopListening(EventName.OnStageClearAnimEnd, ActiveSelectButton);
        EventManager.StopListening(EventName.OnChapterRevealAnimEnd, ActiveSelectButton);
        LocalizationManager.Instance?.OnLanguageChanged.RemoveListener(LanguageChange);
    }
}
