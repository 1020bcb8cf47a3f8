/*
 * Cycles through the language list in LocalizationManager with previous and next presses, applying
 * each choice at once. It also starts a blink to black that switches to the day main scene once
 * the screen is dark.
 */
using Localization;
using UnityEngine;
using UnityEngine.UI;

public class ChangeLanguage : MonoBehaviour
{
    private int curIdx;
    private int maxCount => LocalizationManager.Instance.Languages.Count;

    [SerializeField]
    private Button button;

    public void PressPreviousButton()
    {
        // Adding maxCount before the modulo keeps the index from going negative when stepping back
        // from 0; with 3 languages, 0 becomes (-1 + 3) % 3 = 2.
        curIdx = (--curIdx + maxCount) % maxCount;
        SelectLanguage(curIdx);
    }

    public void PressNextButton()
    {
        // Wraps past the last language back to 0; with 3 languages, 2 becomes 3 % 3 = 0.
        curIdx = ++curIdx % maxCount;
        SelectLanguage(curIdx);
    }

    private void SelectLanguage(int idx)
    {
        LanguageType language = LocalizationManager.Instance.Languages[idx];
        LocalizationManager.Instance.SetLanguage(language);

        Debug.Log(language);
    }

    public void GoToCleanStage()
    {
        // The button component is disabled before the blink starts, so further presses have no
        // effect while the fade is running.
        button.enabled = false;
        BlackScreen.Instance.Blink(
            duration: 1f,
            interval: 0f,
            onBlack: ChangeScene
        );
    }

    private void ChangeScene()
    {
        MySceneManager.Instance.ChangeScene(SceneType.MainScene_Day);
    }
}
