using System;
using System.Collections.Generic;
using UnityEngine;

/// <summary>
/// The player's progress: a result per antique, the story flags and the options.
/// </summary>
[Serializable]
public class SaveData
{
    [SerializeField] private List<StageResult> stageResults = new List<StageResult>();
    [SerializeField] private int animatedStageIdx = -1;
    [SerializeField] private bool hiddenUnlocked;
    [SerializeField] private bool hiddenWatched;
    [SerializeField] private bool progressEnding;
    [SerializeField] private bool completePrologue;
    [SerializeField] private OptionData optionData = new OptionData();

    public IReadOnlyList<StageResult> StageResults => stageResults;
    public OptionData OptionData => optionData;
    public int AnimatedStageIdx => animatedStageIdx;

    public bool HiddenUnlocked { get => hiddenUnlocked; set => hiddenUnlocked = value; }
    public bool HiddenWatched { get => hiddenWatched; set => hiddenWatched = value; }
    public bool ProgressEnding { get => progressEnding; set => progressEnding = value; }
    public bool CompletePrologue { get => completePrologue; set => completePrologue = value; }

    /// <summary>
    /// Index of the last stage, in the game data's order, whose antique is cleared; -1 when none.
    /// </summary>
    public int ClearStage
    {
        get
        {
            List<StageDataSO> stages = MonoSingleton<GameManager>.Instance.GameData.stages;
            for (int i = stages.Count - 1; i >= 0; i--)
            {
                StageResult result = stageResults.Find(x => x.Antique == stages[i].antiqueData.antiqueName);
                if (result != null && result.State == ClearState.Clear)
                {
                    return i;
                }
            }
            return -1;
        }
    }

    /// <summary>
    /// The stage the player is up to: the one after the last cleared.
    /// </summary>
    public int ActiveStage => ClearStage + 1;

    public void SetAnimatedStageIdx(int index)
    {
        animatedStageIdx = index;
    }

    public void SetStageResult(StageDataSO stage, float percent, ClearState state, bool save)
    {
        SetStageResult(stage.antiqueData.antiqueName, percent, state, save);
    }

    public void SetStageResult(AntiqueType antique, float percent, ClearState state, bool save)
    {
        StageResult result = stageResults.Find(x => x.Antique == antique);
        if (result == null)
        {
            result = new StageResult(antique);
            stageResults.Add(result);
        }
        result.Set(percent, state);

        if (save)
        {
            SaveSystem.Save();
        }
    }

    /// <summary>
    /// Clears the stage results and the story flags; the options stay.
    /// </summary>
    public void Reset()
    {
        stageResults.Clear();
        animatedStageIdx = -1;
        hiddenUnlocked = false;
        hiddenWatched = false;
        progressEnding = false;
        completePrologue = false;
    }
}
