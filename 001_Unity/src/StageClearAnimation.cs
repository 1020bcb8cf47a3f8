/*
 * Plays stage-clear or chapter-reveal timelines on a PlayableDirector. Each one fires its start
 * event, records the stage as animated in the save, and fires its end event after the timeline's
 * length. That saved index is what ChapterController compares to decide whether a clear still
 * needs its animation. OnMoveNextStage asks to move on only when another selectable stage exists.
 */
using System.Collections.Generic;
using UnityEngine;
using UnityEngine.Playables;

public class StageClearAnimation : MonoBehaviour
{
    [SerializeField] private UnityEngine.Events.UnityEvent onAnimationStart;
    
    [SerializeField] PlayableDirector playableDirector;
    [SerializeField] PlayableAsset stageClearAsset;
    [SerializeField] PlayableAsset chapterRevealAsset;

    public void StartChapterClearAnimation(StageDataSO stageData)
    {
        playableDirector.playableAsset = chapterRevealAsset;
        playableDirector?.Play();

        onAnimationStart?.Invoke();

        EventManager.TriggerEvent(EventName.OnChapterRevealAnimStart);
        
        // Recording at start, not at end, means leaving mid-animation does not replay it next
        // time.
        SaveSystem.CurSaveData.SetAnimatedStageIdx(stageData.Index);

        StartCoroutine(AfterPlayableDirectorEndAction(() =>
        {
            EventManager.TriggerEvent(EventName.OnChapterRevealAnimEnd);
        }));
    }

    public void StartChangeAnimation(StageDataSO stageData)
    {
        playableDirector.playableAsset = stageClearAsset;
        playableDirector?.Play();
        
        onAnimationStart?.Invoke();

        EventManager.TriggerEvent(EventName.OnStageClearAnimStart);

        SaveSystem.CurSaveData.SetAnimatedStageIdx(stageData.Index);

        StartCoroutine(AfterPlayableDirectorEndAction(() =>
        {
            EventManager.TriggerEvent(EventName.OnStageClearAnimEnd);
        }));
    }

    public void OnMoveNextStage()
    {
        var gameData = MonoSingleton<GameManager>.Instance.GameData;

        var save = SaveSystem.CurSaveData;

        int defaultMaxStageIndex = gameData.stages.Count - gameData.HiddenCount - 1;

        // Example: with 10 stages and HiddenCount 2, the last default index is 7; ClearStage 7
        // gives 8, which is blocked while hidden stages are locked.
        int nextChapter = save.ClearStage + 1;

        if (save.HiddenUnlocked == false && nextChapter > defaultMaxStageIndex)
            return;

        if (nextChapter > gameData.stages.Count - 1)
            return;

        EventManager.TriggerEvent(EventName.OnMoveNextStage);
    }

    private System.Collections.IEnumerator AfterPlayableDirectorEndAction(System.Action action)
    {
        // WaitForSeconds uses scaled time, so a changed timeScale shifts when the end event fires.
        yield return new WaitForSeconds((float)playableDirector.playableAsset.duration);
        action?.Invoke();
    }
}
