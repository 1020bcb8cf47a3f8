/*
 * Tracks which stage the stage-select screen shows and broadcasts each change. It listens for
 * next, previous and specific-stage events and for the Back input. On Start, it reads the save to
 * choose the opening stage, or hands off to StageClearAnimation when a newly cleared stage has not
 * yet been animated. It then starts the chapter's BGM. Every stage change goes through SetStage,
 * which applies the hidden-stage limit and clamping before firing OnChangeStage in three typed
 * forms.
 */
using System;
using System.Collections.Generic;
using POP.Sound;
using UnityEngine;

public class ChapterController : MonoBehaviour
{
    private int curStage;

    private List<StageDataSO> Stages => MonoSingleton<GameManager>.Instance.GameData.stages;

    [SerializeField] StageClearAnimation clearAnimation;

    [SerializeField] List<BGMPair> bgmPairs;

    [Serializable]
    public struct BGMPair
    {
        public int chapter;
        public AudioEvent bgm;
    }


    private void Awake()
    {
        EventManager.StartListening(EventName.OnMoveNextStage, MoveNextChapter);
        EventManager.StartListening(EventName.OnMovePreviousStage, MovePreviousChapter);
        EventManager<int>.StartListening(EventName.OnMoveSpecificStage, MoveToSpecificChapter);

        MonoSingleton<InputManager>.Instance.StartListen(KeyActionType.Back, BackToMainMenu);
    }

    public int GetMaxStageCount()
    {
        // Hidden stages are counted out while locked; with 12 stages and HiddenCount 2, this
        // returns 10 until they unlock.
        if (SaveSystem.CurSaveData.HiddenUnlocked == false)
            return Stages.Count - MonoSingleton<GameManager>.Instance.GameData.HiddenCount;
        else
            return Stages.Count;
    }

    private void Start()
    {
        int clearStage = SaveSystem.CurSaveData.ClearStage;
        int activeStage = SaveSystem.CurSaveData.ActiveStage;

        void SetChapter()
        {
            // A stage already held by GameManager takes priority over the saved active stage.
            if (MonoSingleton<GameManager>.Instance.CurStage == null)
                curStage = activeStage;
            else
                curStage = MonoSingleton<GameManager>.Instance.CurStage.Index;

            SetStage(curStage);
        }

        int maxStage = GetMaxStageCount();


        // Keeps a saved index inside the visible range; with 10 visible stages, a saved 11 becomes
        // 9.
        activeStage = Mathf.Min(activeStage, maxStage - 1);

        // The clear animation plays only when a cleared stage is newer than the last animated one
        // and still visible; otherwise the screen opens normally.
        if (SaveSystem.CurSaveData.AnimatedStageIdx < clearStage)
        {
            if (clearStage < maxStage)
            {
                PlayClearAnimation(activeStage, clearStage);
            }
            else
            {
                SetChapter();
            }
        }
        else
        {
            SetChapter();
        }

        PlayBGM();
    }

    private void MovePreviousChapter()
    {
        SetStage(curStage - 1);
    }

    private void MoveNextChapter()
    {
        SetStage(curStage + 1);
    }

    private void MoveToSpecificChapter(int stage)
    {
        // Reselecting the current stage fires no change events.
        if (curStage == stage) return;
        SetStage(stage);
    }

    int prevChapter = -1;

    private void SetStage(int newChapter)
    {
        var gameData = MonoSingleton<GameManager>.Instance.GameData;

        var save = SaveSystem.CurSaveData;

        int defaultMaxStageIndex = gameData.stages.Count - gameData.HiddenCount - 1;

        // While hidden stages are locked, a request past the last default index is ignored rather
        // than clamped; with 10 default stages, a request for 10 changes nothing.
        if (save.HiddenUnlocked == false && newChapter > defaultMaxStageIndex)
            return;

        prevChapter = curStage;

        int maxStage = GetMaxStageCount();

        // Negative requests clamp to 0, so MovePreviousChapter at stage 0 stays there but still
        // fires the events.
        curStage = Mathf.Clamp(newChapter, 0, maxStage - 1);

        // Listeners get the previous and new index. When Start assigns curStage before calling in,
        // both values are equal, as in (3, 3).
        EventManager<Vector2Int>.TriggerEvent(EventName.OnChangeStage, new Vector2Int(prevChapter, curStage));

        EventManager<int>.TriggerEvent(EventName.OnChangeStage, curStage);

        EventManager<StageDataSO>.TriggerEvent(EventName.OnChangeStage, Stages[curStage]);
    }

    private void BackToMainMenu(InputState state)
    {
        // Acts only when the Back action reaches the Canceled state, and only with no UI panel
        // open.
        if (state != InputState.Canceled)
            return;
        
        if (!MonoSingleton<UIManager>.Instance.PanelEmpty)
            return;
        
        MonoSingleton_Destroy<BlackScreen>.Instance.Blink(1f, 0.1f, () =>
        {
            MonoSingleton<MySceneManager>.Instance.ChangeScene(SceneType.StartScene);
        });
        
        // Unsubscribing after the first accepted press keeps a second press from queueing another
        // scene change.
        MonoSingleton<InputManager>.Instance?.StopListen(KeyActionType.Back, BackToMainMenu);
    }

    private void PlayClearAnimation(int activeStage, int clearStage)
    {
        var ActiveChapter = MonoSingleton<GameManager>.Instance.GameData.GetChapterByStage(Stages[activeStage]);
        var ClearChapter = MonoSingleton<GameManager>.Instance.GameData.GetChapterByStage(Stages[clearStage]);

        // A cleared stage in a new chapter plays the chapter reveal while selection stays on the
        // active stage. Within the same chapter, selection moves to the cleared stage with the
        // change animation.
        if (ActiveChapter.number != ClearChapter.number)
        {
            int nextStage = clearStage;

            curStage = activeStage;

            clearAnimation.StartChapterClearAnimation(Stages[nextStage]);
        }
        else
        {
            curStage = clearStage;
            clearAnimation.StartChangeAnimation(Stages[curStage]);
        }

        curStage = Mathf.Clamp(curStage, 0, Stages.Count - 1);

        SetStage(curStage);

    }

    private void PlayBGM()
    {
        int activeStage = SaveSystem.CurSaveData.ActiveStage;

        // Clamped against the total stage count, not the visible count, so a hidden stage's
        // chapter can still choose the music.
        activeStage = Mathf.Min(activeStage, Stages.Count - 1);

        int activeChapterNumber = MonoSingleton<GameManager>.Instance.GameData.GetChapterByStage(activeStage).number;

        // Every pair whose chapter matches has its BGM played, in list order.
        foreach (var pair in bgmPairs)
        {
            if (activeChapterNumber == pair.chapter)
            {
                SerializedMonoSingleton<AudioManager>.Instance.PlayBGM(pair.bgm);
            }
        }
    }

    private void OnDestroy()
    {
        EventManager.StopListening(EventName.OnMoveNextStage, MoveNextChapter);
        EventManager.StopListening(EventName.OnMovePreviousStage, MovePreviousChapter);
        EventManager<int>.StopListening(EventName.OnMoveSpecificStage, MoveToSpecificChapter);

        MonoSingleton<InputManager>.Instance?.StopListen(KeyActionType.Back, BackToMainMenu);
    }
}
