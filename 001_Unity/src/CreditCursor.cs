/*
 * Raises OnCursorMoveCreditScene once, on the first frame with a nonzero Delta input while the
 * InputManager reports a gamepad. After that, Update does nothing. It owns its own
 * PlayerInputDefault instance, which OnDestroy disables.
 */
using UnityEngine;
using UnityEngine.InputSystem;

public class CreditCursor : MonoBehaviour
{
    private PlayerInputDefault playerInput;
    private InputAction mouseDeltaAction;

    /// <summary>
    /// Latches after the event has fired, so the event is raised at most once per instance.
    /// </summary>
    private bool move;

    private void Start()
    {
        playerInput = new PlayerInputDefault();
        playerInput.Enable();

        mouseDeltaAction = playerInput.Player.Delta;
    }

    private void Update()
    {
        if (move) return;

        if (!MonoSingleton<InputManager>.Instance.IsGamePad) return;

        var delta = mouseDeltaAction.ReadValue<Vector2>();

        if (delta.magnitude > 0 && !move)
        {
            EventManager.TriggerEvent(EventName.OnCursorMoveCreditScene);
            move = true;
        }
    }

    private void OnDestroy()
    {
        playerInput.Disable();
        EventManager.TriggerEvent(EventName.OnExitCreditScene);
    }
}
