/*
 * When the scene starts, spawns the diary prefab chosen in DiaryManager or else defaultDiary. It
 * then announces OnStartDiary and binds the Back key to a return to the chapter scene.
 */
using UnityEngine;

public class DiaryGenerator : MonoBehaviour
{
    [SerializeField]
    private Diary defaultDiary;

    void Start()
    {
        if (MonoSingleton<DiaryManager>.Instance.CurDialoguePrefab)
        {
            var diary = Instantiate(MonoSingleton<DiaryManager>.Instance.CurDialoguePrefab);
        }
        else
        {
            // When neither prefab is set, the event and the Back binding are skipped as well.
            if (defaultDiary == null)
                return;

            var diary = Instantiate(defaultDiary);
        }

        EventManager.TriggerEvent(EventName.OnStartDiary);
        MonoSingleton<InputManager>.Instance.StartListen(KeyActionType.Back, BackToMainMenu);
    }

    void BackToMainMenu(InputState state)
    {
        if (state == InputState.OnKeyDown)
        {
            // Leaves only when no UI panel is open, and stops listening at once so that repeated
            // presses during the blink don't start another scene change.
            if (MonoSingleton<UIManager>.Instance.PanelEmpty)
            {
                MonoSingleton_Destroy<BlackScreen>.Instance.Blink(1, 0.1f, () =>
                {
                    MonoSingleton<MySceneManager>.Instance.ChangeScene(SceneType.ChapterScene);
                });
                MonoSingleton<InputManager>.Instance?.StopListen(KeyActionType.Back, BackToMainMenu);
            }
        }
    }

    private void OnDestroy()
    {
        MonoSingleton<InputManager>.Instance?.StopListen(KeyActionType.Back, BackToMainMenu);
    }
}
