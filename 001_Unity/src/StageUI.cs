/*
 * Fills a stage panel with the stage's number, name, info and select text, and gives it a cleared,
 * in-progress or locked look by comparing the stage with the saved ClearStage index. It redraws on
 * each stage-change event. After a language change, it redraws the GameManager's current stage so
 * the text follows the new language. The name and info text come from localization keys built from
 * the stage's antique name.
 */
using System;
using DG.Tweening;
using Febucci.TextAnimatorForUnity;
using Febucci.UI.Core;
using Localization;
using TMPro;
using UnityEngine;

public class StageUI : MonoBehaviour
{
    /// <summary>
    /// Keys looked up through LocalizationManager or handed to the warning text.
    /// </summary>
    protected readonly string PROGRESS_WARN_KEY = "chapter_curlInfoMessage";
    protected readonly string LOCKED_WARN_KEY = "chapter_lockMessage";
    protected readonly string KEY_LOCKED_MESSAGE = "chapter_lockMessage";
    protected readonly string CHAPTER_CUR_INFO = "chapter_curlInfoMessage";

    protected readonly string CHAPTER_SELECT = "chapter_select";
    protected readonly string CHAPTER_LOCKED = "chapter_locked";

    [SerializeField] protected TMP_Text nameText;
    [SerializeField] protected TMP_Text infoText;
    [SerializeField] protected TMP_Text selectText;
    [SerializeField] protected InHouse.UILibrary.Runtime.OnOff.OnOffGroup warnMessage;
    [SerializeField] protected LocalizedText warnText;
    [SerializeField] protected InHouse.UILibrary.Runtime.ABC.ABCOnOffGroup onOffGroup;
    [SerializeField] protected StageAntiqueUI stageAntiqueUI;
    [SerializeField] protected CompleteMark completeMark;

    protected virtual void Awake()
    {
        EventManager<StageDataSO>.StartListening(EventName.OnChangeStage, OnChangeStage);
    }

    void Start()
    {
        LocalizationManager.Instance.OnLanguageChanged.AddListener(UpdateNameText);
    }

    protected void OnChangeStage(StageDataSO data)
    {
        // ClearStage is compared with the zero-based stage Index. With ClearStage 2, stages 0 to 2
        // show as cleared, stage 3 as in progress, and stage 4 onward as locked.
        int clearStage = SaveSystem.CurSaveData.ClearStage;

        if (data.Index <= clearStage)
        {
            OnClear(data);
        }
        else if ((data.Index - 1) == clearStage)
        {
            OnProgress(data);
        }
        else
        {
            OnLocked(data);
        }

        // The complete mark, if assigned, is updated in every state.
        completeMark?.SetData(data);
    }
    
    private void OnClear(StageDataSO data)
    {
        SetNameText(data);
        SetInfoText(data);
        onOffGroup.SetType(InHouse.UILibrary.Runtime.ABC.ABCType.A);
        warnMessage?.Off();
        selectText.text = LocalizationManager.Instance.GetString(CHAPTER_SELECT);
        stageAntiqueUI?.Clear(data.antiqueData);
    }

    private void OnProgress(StageDataSO data)
    {
        SetNameText(data);
        // A stage in progress shows a general message in place of its own info text.
        infoText.text = LocalizationManager.Instance.GetString(CHAPTER_CUR_INFO);
        selectText.text = LocalizationManager.Instance.GetString(CHAPTER_SELECT);
        onOffGroup.SetType(InHouse.UILibrary.Runtime.ABC.ABCType.B);
        warnMessage?.Off();

        // The warning text gets its key here while the warning stays off; OnLocked sets its own
        // key and turns the warning on.
        warnText.Key = PROGRESS_WARN_KEY;
        stageAntiqueUI?.Progress(data.antiqueData);
    }

    private void OnLocked(StageDataSO data)
    {
        // A locked stage hides its antique name; for example, Index 4 shows "5. ???".
        nameText.text = $"{data.Index + 1}. ???";
        infoText.text = LocalizationManager.Instance.GetString(KEY_LOCKED_MESSAGE);
        selectText.text = LocalizationManager.Instance.GetString(CHAPTER_LOCKED);
        onOffGroup.SetType(InHouse.UILibrary.Runtime.ABC.ABCType.C);
        warnMessage?.On();

        warnText.Key = LOCKED_WARN_KEY;
        stageAntiqueUI?.Locked(data.antiqueData);
    }

    private void SetNameText(StageDataSO data)
    {
        var antiqueName = data.antiqueData.antiqueName.ToString().ToLowerInvariant();
        // For example, an antique named Vase gives "chapter_antique_vase_name", shown after the
        // one-based number, so Index 0 reads "1. " followed by the name.
        var key = $"chapter_antique_{antiqueName}_name";

        var antiqueNameText = LocalizationManager.Instance.GetString(key);
        nameText.text = $"{data.Index + 1}. {antiqueNameText}";
    }
    
    private void UpdateNameText()
    {
        // Redraws the whole panel, not only the name, and does nothing when no stage is current.
        if (GameManager.Instance.CurStage != null)
        {
            OnChangeStage(GameManager.Instance.CurStage);
        }
    }
    
    private void SetInfoText(StageDataSO data)
    {
        var antiqueName = data.antiqueData.antiqueName.ToString().ToLowerInvariant();
        var key = $"chapter_antique_{antiqueName}_info";

        var antiqueNameText = LocalizationManager.Instance.GetString(key);
        infoText.text = antiqueNameText;
    }
    
    void OnDestroy()
    {
        EventManager<StageDataSO>.StopListening(EventName.OnChangeStage, OnChangeStage);
        // The null-conditional call skips removal when no LocalizationManager instance exists.
        LocalizationManager.Instance?.OnLanguageChanged.RemoveListener(UpdateNameText);
    }
}
