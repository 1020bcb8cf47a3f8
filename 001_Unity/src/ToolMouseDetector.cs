/*
 * Turns mouse overlap callbacks on a tool into the tool's local events. Nothing reacts until
 * OnDialogueEnd sets gameStart. Entering the tool adds a grab cursor, raises MouseEnter and
 * subscribes to Clicked input; exiting undoes both and raises MouseExit. A Clicked tool event is
 * raised when both the press and the release happen away from UI elements.
 */
using UnityEngine;
using UnityEngine.EventSystems;

public class ToolMouseDetector : MonoBehaviour
{
    [SerializeField] private ToolBase toolBase;

    private LocalEvent Event => toolBase.Event;

    private bool detect, pressed, gameStart;

    private void Awake()
    {
        if (toolBase == null)
        {
            Debug.LogError($"{gameObject.name}  :  ToolBase is Null");

            Destroy(this);
        }

        EventManager.StartListening(EventName.OnDialogueEnd, OnGameStart);
    }

    /// <summary>
    /// 게임시작 시 툴에 마우스를 올리면 아이콘 변경
    /// </summary>
    private void OnGameStart()
    {
        gameStart = true;
    }

    public void OnMouseOverlapEnter()
    {
        if (!gameStart) { return; }

        detect = true;

        // Cleared so that a press which began before the cursor entered cannot complete a click.
        pressed = false;
        MonoSingleton<InputManager>.Instance?.StartListen(KeyActionType.Clicked, CheckInput);

        MonoSingleton_Destroy<CursorController>.Instance?.AddCurrentCursor(CursorType.Grab);

        Event.TriggerEvent((int)ToolEvent.MouseEnter);
    }

    public void OnMouseOverlap()
    {
        if (!gameStart) { return; }

        // Covers an overlap reported without a preceding enter call, such as gameStart turning
        // true while the cursor is already on the tool.
        if (!detect) { OnMouseOverlapEnter(); }

        Event.TriggerEvent((int)ToolEvent.MouseOverlap);
    }

    public void OnMouseOverlapExit()
    {
        if (!gameStart) { return; }

        detect = false;

        MonoSingleton<InputManager>.Instance?.StopListen(KeyActionType.Clicked, CheckInput);

        MonoSingleton_Destroy<CursorController>.Instance?.RemoveCurrentCursor(CursorType.Grab);

        Event.TriggerEvent((int)ToolEvent.MouseExit);
    }

    private void CheckInput(InputState state)
    {
        switch (state)
        {
            case InputState.Down:
                // A press over a UI element leaves pressed as it was.
                if (!EventSystem.current.IsPointerOverGameObject())
                {
                    pressed = true;
                }
                else break;
                break;
            case InputState.Up:
                // Example: a press on the tool followed by a release over a button raises nothing,
                // while a press and release both on the tool raises Clicked.
                if (pressed && !EventSystem.current.IsPointerOverGameObject())
                {
                    Event.TriggerEvent((int)ToolEvent.Clicked);
                }
                break;
            default:
                break;
        }
    }

    private void OnDestroy()
    {
        MonoSingleton<InputManager>.Instance?.StopListen(KeyActionType.Clicked, CheckInput);

        EventManager.StopListening(EventName.OnDialogueEnd, OnGameStart);
    }
}
