/*
 * Raises the reset-position event when the ResetObject input is released. If that binding path is
 * shared with zoom, rotate or move, only a short press without cursor travel counts. Update adds
 * press time and cursor travel every frame, and the Down state zeroes both, so the Up state
 * measures only the press itself.
 */
using System.Collections.Generic;
using UnityEngine;
using UnityEngine.InputSystem;

public class ResetObject : MonoBehaviour
{
    private Dictionary<KeyActionType, InputAction> controlOnDict =
        new Dictionary<KeyActionType, InputAction>();
    private float pressDuration;
    private float cursorMovement;
    private Vector3 MousePos => InputManager.Instance.MousePosition;
    private Vector3 prevPos;
    private InputAction resetAction;

    void Start()
    {
        InputManager.Instance.StartListen(KeyActionType.ResetObject, OnInPlace);
        
        prevPos = MousePos;
        resetAction = InputManager.Instance.GetInputAction(KeyActionType.ResetObject);
        
        controlOnDict.Add(KeyActionType.ZoomOn, 
            InputManager.Instance.GetInputAction(KeyActionType.ZoomOn));
        controlOnDict.Add(KeyActionType.Rotate, 
            InputManager.Instance.GetInputAction(KeyActionType.Rotate));
        controlOnDict.Add(KeyActionType.Move, 
            InputManager.Instance.GetInputAction(KeyActionType.Move));        
    }

    private void Update()
    {
        pressDuration += Time.deltaTime;
        // Sums frame-to-frame distances, so a cursor that wanders and comes back still counts as
        // moved.
        cursorMovement += (prevPos - MousePos).magnitude;
        prevPos = MousePos;
    }

    private void OnInPlace(InputState state)
    {
        if (state == InputState.Down)
        {
            pressDuration = 0;
            cursorMovement = 0;
            prevPos = MousePos;
        }
        else if (state == InputState.Up)
        {
            // && binds tighter than ||: a binding not shared resets on any release, while a shared
            // one resets only if held under 0.4 s with travel of at most 0.01; a 0.3 s still click
            // resets, a drag on the same button does not.
            if (ContainResetPath() == false
                || pressDuration < 0.4f 
                && cursorMovement <= 0.01f)
            {
                EventManager.TriggerEvent(EventName.OnResetAntiquePosition);
            } 
        } 
    }

    private bool ContainResetPath()
    {
        var isGamePad = InputManager.Instance.IsGamePad;
        int GetIdx(KeyActionType type, bool gamePad)
        {
            // Picks the binding index for the active device type, so keyboard and gamepad bindings
            // are compared separately.
            return InputManager.Instance.GetActionMap(type, gamePad).index;
        }

        var i1 = GetIdx(KeyActionType.ResetObject, isGamePad);
        var reset = resetAction.bindings[i1].path;
        
        foreach (var keyValuePair in controlOnDict)
        {
            var i2 = GetIdx(keyValuePair.Key, isGamePad);
            var composite = InputManager.Instance.GetInputAction(keyValuePair.Key).bindings[i2].path;
            
            // Compares binding path strings, so a match means both actions use the same control on
            // this device.
            if (composite == reset)
                return true;
        }

        return false;
    }

    private void OnDestroy()
    {
        InputManager.Instance?.StopListen(KeyActionType.ResetObject, OnInPlace);
    }
}
