/*
 * Clicking this button or a D key Down event from InputManager calls
 * DebugActive.ChangeActiveInEditor; the key listener is removed on destroy, and that call is
 * skipped when Instance is null.
 */
using UnityEngine;
using UnityEngine.UI;

public class DebugActiveButton : MonoBehaviour
{
    void Start()
    {
        GetComponent<Button>().onClick.AddListener(() => Change(InputState.Down));
        MonoSingleton<InputManager>.Instance.StartListen(KeyCode.D, Change);
    }

    void Change(InputState state)
    {
        if (state == InputState.Down)
        {
            DebugActive.ChangeActiveInEditor();
        }
    }

    private void OnDestroy()
    {
        MonoSingleton<InputManager>.Instance?.StopListen(KeyCode.D, Change);
    }
}
