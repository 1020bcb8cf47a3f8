/*
 * On first click, fades the screen to black, marks credits as the ending version, switches to the
 * credit scene, then clears the black instantly; further clicks are ignored.
 */
using UnityEngine;

public class ChangeCreditButton : MonoBehaviour
{
    [SerializeField] private float fadeDuration = 1f;
    private bool clicked;

    public void OnClicked()
    {
        if (clicked)
        {
            return;
        }
        clicked = true;
        BlackScreen.Instance.Fade(1f, fadeDuration, () =>
        {
            Credit.SetIsEndingCredit(true);
            MySceneManager.Instance.ChangeScene(SceneType.CreditScene);
            BlackScreen.Instance.Fade(0f, 0f);
        });
    }
}
