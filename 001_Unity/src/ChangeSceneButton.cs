/*
 * Switches to the configured scene when the Button on this object is clicked. It switches either
 * immediately or at the fully black point of a BlackScreen blink, which hides the swap.
 */
using UnityEngine;
using UnityEngine.UI;

public class ChangeSceneButton : MonoBehaviour
{
    [SerializeField] private bool blackScreenBlink = true;
    [SerializeField] private float duration = 1f;
    
    private Button button;
    [SerializeField] private SceneType sceneType;

    
    private void Awake()
    {
        button = GetComponent<Button>();

        if(button != null)
            button.onClick.AddListener(ChangeScene);
    }

    public void ChangeScene()
    {
        if (blackScreenBlink)
        {
            // duration applies to each fade half, with a 0.1 s hold at full black.
            BlackScreen.Instance.Blink(duration, 0.1f, () =>
            {
                MonoSingleton<MySceneManager>.Instance.ChangeScene(sceneType);
            });
            return;
        }
        
        MonoSingleton<MySceneManager>.Instance.ChangeScene(sceneType);
    }
}
