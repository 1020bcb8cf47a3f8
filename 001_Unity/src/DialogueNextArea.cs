/*
 * Lets a dialogue-next key press raise OnPressDialogueNextButton. Enabling the component
 * subscribes TriggerEvent to InputManager for DialogueNext, and disabling or destroying it
 * unsubscribes.
 */
using UnityEngine;
using UnityEngine.EventSystems;

/*
该类用控制键盘输入对应的区域，必须确保此类所在的UI设置为可交互
*/

public class DialogueNextArea : MonoBehaviour, IPointerClickHandler
{
    bool buttonEnabled = true;

    public void OnPointerClick(PointerEventData eventData)
    {
        if (eventData.button == PointerEventData.InputButton.Left && buttonEnabled == true)
        {
        }
    }

    public void SetButtonEnabled(bool enabled)
    {
        // The flag is stored even when InputManager.Instance is null; then no listener is added or
        // removed.
        buttonEnabled = enabled;
        if (buttonEnabled)
        {
            InputManager.Instance?.StartListen(KeyActionType.DialogueNext, TriggerEvent);
        }
        else
        {
            InputManager.Instance?.StopListen(KeyActionType.DialogueNext, TriggerEvent);
        }
    }

    void OnEnable()
    {
        SetButtonEnabled(true);
    }

    private void OnDisable()
    {
        SetButtonEnabled(false);
    }

    private void TriggerEvent(InputState state)
    {
        // Key presses are ignored while UIManager reports any open panel.
        if (!UIManager.Instance.PanelEmpty)
        {
            return;
        }
        // Only the Down state fires the event, so one press raises it once.
        if (state == InputState.Down)
        {
            EventManager.TriggerEvent(EventName.OnPressDialogueNextButton);
        }
    }

    private void OnDestroy()
    {
        InputManager.Instance?.StopListen(KeyActionType.DialogueNext, TriggerEvent);
    }
}
