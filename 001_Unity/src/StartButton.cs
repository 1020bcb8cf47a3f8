/*
 * Handles the start button. Players who have not completed the prologue get the prologue diary,
 * and the rest go to the chapter scene through a black blink. It also flags an unlocked hidden
 * ending as watched and disables the button after a press.
 */
using UnityEngine;
using UnityEngine.UI;

public class StartButton : MonoBehaviour
{
    private Button button;

    private void Start()
    {
        button = GetComponent<Button>();
    }

    /// <summary>
    /// BGM is stopped or kept according to the target scene, and the scene loads inside the blink
    /// callback.
    /// </summary>
    public void ChangeScene(SceneType sceneName)
    {
        SerializedMonoSingleton<AudioManager>.Instance.StopOrRemainBGM(sceneName);
        BlackScreen.Instance.Blink(1, 0.1f, () =>
        {
            MySceneManager.Instance.ChangeScene(sceneName);
        });
    }

    public void OnPressButton()
    {
        if (!SaveSystem.CurSaveData.CompletePrologue)
        {
            DiaryManager.Instance.ChangeDiaryState(DiaryState.Prologue);
            DiaryManager.Instance.PlayDiary("diary_prologue_1", -1f, 0.1f);
        }
        else
        {
            ChangeScene(SceneType.ChapterScene);
        }
        
        // 히든 엔딩 감지
        SaveData saveData = SaveSystem.CurSaveData;
        // Changes the in-memory save only; this method makes no Save call.
        if (saveData.HiddenUnlocked && !saveData.HiddenWatched)
        {
            saveData.HiddenWatched = true;
        }

        // button is cached in Start and may be null if no Button component is present.
        if (button)
        {
            button.interactable = false;
        }
    }
}
