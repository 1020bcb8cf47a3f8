/*
 * Singleton that starts a named diary. It looks up the diary prefab by key and blinks the screen,
 * with the switch to the diary scene passed to the blink. It also subscribes a one-shot completion
 * handler. CompleteAction must be set before PlayDiary, because its value at that call is what
 * gets subscribed. OnCompleteAction then unsubscribes both handlers and resets the prefab, action
 * and state to None, and leaving for any scene other than the diary scene does the same reset.
 */
using Febucci.UI;
using UnityEngine;
using UnityEngine.Events;

public class DiaryManager : MonoSingleton<DiaryManager>
{
    [SerializeField] private DiaryDatas diaryDatas;
    [SerializeField] private float diaryDefaultDuration = 1.8f;
    /// <summary>
    /// Read by the diary buttons to choose labels and visibility.
    /// </summary>
    private DiaryState diaryState;

    public Diary CurDialoguePrefab { get; private set; }
    public System.Action CompleteAction { get; set; }

    public const string DIARY_PROLOGUE_KEY = "diary_prologue_1";

    public DiaryState DiaryState => diaryState;

    /// <summary>
    /// Resets the inherited static flag at startup, since static fields can survive between play
    /// sessions when domain reload is off.
    /// </summary>
    [RuntimeInitializeOnLoadMethod(RuntimeInitializeLoadType.SubsystemRegistration)]
    static void InitStatic()
    {
        shuttingDown = false;
    }

    private void Start()
    {
        // Duplicate instances skip subscribing, so the scene-change handler is registered once.
        if (this != instance)
        {
            return;
        }

        EventManager<SceneType>.StartListening(EventName.OnSceneChangeStart, OnSceneChange);
    }

    public void PlayDiary(string name, float duration = -1f, float interval = 0.1f)
    {
        // A negative duration means the serialized default.
        if (duration < 0f)
        {
            duration = diaryDefaultDuration;
        }
        if (diaryDatas.ContainsKey(name))
        {
            CurDialoguePrefab = diaryDatas[name];

            BlackScreen.Instance.Blink(
                duration, interval,
                ChangeDiaryScene,
                null);
            // The delegate value is captured here, so reassigning CompleteAction later does not
            // change what runs on completion.
            EventManager.StartListening(EventName.OnCompleteDiary, CompleteAction);
            EventManager.StartListening(EventName.OnCompleteDiary, OnCompleteAction);
        }
        else
        {
            Debug.LogError("[ERROR] " + name + "키를 가진 일지가 없습니다.");
        }
    }

    public void ChangeDiaryState(DiaryState state)
    {
        diaryState = state;
    }

    public void PlayAntiqueClearDiary(AntiqueType antiqueType)
    {
        // Example: an enum value named Foo gives the key diary_foo_c_1.
        string key = "diary_" + antiqueType.ToString().ToLowerInvariant() + "_c_1";

        PlayDiary(key);
        // The state is set after PlayDiary returns and stays set even when the key was missing and
        // only an error was logged.
        diaryState = DiaryState.AntiqueComplete;
    }

    public void PlayAntiqueStageDiary(AntiqueType antiqueType)
    {
        string key = "diary_" + antiqueType.ToString().ToLowerInvariant() + "_s_0";

        PlayDiary(key);
        diaryState = DiaryState.AntiqueStart;
    }

    private void OnCompleteAction()
    {
        // Removes itself and the caller's action, so each PlayDiary completion runs once.
        EventManager.StopListening(EventName.OnCompleteDiary, OnCompleteAction);
        EventManager.StopListening(EventName.OnCompleteDiary, CompleteAction);
        
        CompleteAction = null;
        CurDialoguePrefab = null;
        diaryState = DiaryState.None;
    }

    /// <summary>
    /// 코드를 바탕으로 한 DiaryData에서 해당 키의 DiaryData가 있는지 확인한다
    /// </summary>
    public bool HasCompleteDiary(AntiqueType antiqueType)
    {
        string key = "diary_" + antiqueType.ToString().ToLowerInvariant() + "_c_1";
        return diaryDatas.ContainsKey(key);
    }
    
    /// <summary>
    /// 스테이지 진입 일지 존재 확인
    /// </summary>
    public bool HasStageDiary(AntiqueType antiqueType)
    {
        string key = "diary_" + antiqueType.ToString().ToLowerInvariant() + "_s_0";
        return diaryDatas.ContainsKey(key);
    }

    private void ChangeDiaryScene()
    {
        MySceneManager.Instance.ChangeScene(SceneType.DiaryScene);
    }

    private void OnSceneChange(SceneType sceneType)
    {
        // Changing to the diary scene keeps the pending diary; any other target clears it so
        // completion listeners do not linger.
        if (sceneType != SceneType.DiaryScene)
        {
            if (CompleteAction != null)
                EventManager.StopListening(EventName.OnCompleteDiary, CompleteAction);
            EventManager.StopListening(EventName.OnCompleteDiary, OnCompleteAction);
            CompleteAction = null;
            CurDialoguePrefab = null;
            diaryState = DiaryState.None;
        }
    }

    private void OnDestroy()
    {
        EventManager<SceneType>.StopListening(EventName.OnSceneChangeStart, OnSceneChange);
        if (CompleteAction != null)
            EventManager.StopListening(EventName.OnCompleteDiary, CompleteAction);
        EventManager.StopListening(EventName.OnCompleteDiary, OnCompleteAction);
    }
}
