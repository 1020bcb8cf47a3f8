/*
 * Turns zoom input into zoom events, but only while zooming is allowed. Keyboard and mouse presses
 * arrive as ZoomIn/ZoomOut callbacks. A gamepad is polled every frame: holding ZoomOn raises start
 * and end events, and the stick direction sets a signed axis value. Dialogue and object-move
 * events share the block flags with that check. The game-clear state and open UI panels also stop
 * zoom.
 */
using UnityEngine;
using UnityEngine.Events;
using UnityEngine.InputSystem;

public class ZoomObject : MonoBehaviour
{
    /// <summary>
    /// Set by OnGameClear and never reset here, so zoom stays off for the rest of this object's
    /// life.
    /// </summary>
    private bool isClear;
    
    [SerializeField] private ZoomData zoomSettings;
    
    [SerializeField] private UnityEvent onZoomStart;

    /// <summary>
    /// Starts true in Awake, so no zoom happens until a dialogue end or move-input end clears it.
    /// </summary>
    private bool block;
    /// <summary>
    /// Remembers a running dialogue, so OnBlockEnd can restore the block instead of clearing it.
    /// </summary>
    private bool dialogueBlock;
    /// <summary>
    /// Last seen gamepad ZoomOn state, kept so the active start and end events fire only when it
    /// changes.
    /// </summary>
    private bool zoomOn;

    private InputAction actionZoomOn;
    private InputAction zoomStick;

    private void Awake()
    {
        block = true;

        EventManager.StartListening(EventName.OnGameClear, OnGameClear);
        EventManager.StartListening(EventName.OnZoomStart, OnZoomStart);
        EventManager.StartListening(EventName.OnDialogueStart, OnDialogueStart);
        EventManager.StartListening(EventName.OnDialogueEnd, OnDialogueEnd);
    }

    private void Start()
    {
        EventManager.StartListening(EventName.OnObjectMoveInputStart, OnBlockStart);
        EventManager.StartListening(EventName.OnObjectMoveInputEnd, OnBlockEnd);
        
        InputManager.Instance?.StartListen(KeyActionType.ZoomIn, ZoomIn);
        InputManager.Instance?.StartListen(KeyActionType.ZoomOut, ZoomOut);

        // Sends the serialized settings once at startup so listeners begin with the inspector
        // values.
        EventManager<ZoomData>.TriggerEvent(EventName.OnZoomValueChanged, zoomSettings);

        actionZoomOn = InputManager.Instance.PlayerInputAsset.FindAction("ZoomOn");
        actionZoomOn.Enable();

        zoomStick = InputManager.Instance.PlayerInputAsset.FindAction("ZoomStick");
        zoomStick.Enable();
    }

    private void Update()
    {
        if (InputManager.Instance.IsGamePad) GamePadZoom();
    }

    private void ZoomIn(InputState state)
    {
        // On a gamepad these callbacks are ignored, so only the polled stick path in GamePadZoom
        // drives zoom.
        if (InputManager.Instance.IsGamePad) return;

        Zoom(state, EventName.OnZoomInInput);
    }

    private void ZoomOut(InputState state)
    {
        if (InputManager.Instance.IsGamePad) return;
        Zoom(state, EventName.OnZoomOutInput);
    }

    private bool ZoomAvailable()
    {
        return !isClear && UIManager.Instance.PanelEmpty && !block;
    }

    private void Zoom(InputState state , EventName evt)
    {
        if(!ZoomAvailable()) return;

        // Only the Start state raises the event, so a held key zooms once per press.
        if (state == InputState.Start)
        {
            EventManager.TriggerEvent(evt);
        }
    }

    private void GamePadCheckZoomOn()
    {
        var isZoomOn = actionZoomOn.IsPressed();

        if (!InputManager.Instance.IsGamePad)
        {
            zoomOn = false;
            return;
        }
        if (isZoomOn)
        {
            if(!zoomOn) EventManager.TriggerEvent(EventName.OnZoomActiveStart);
            zoomOn = true;
            return;
        }
        if(zoomOn) EventManager.TriggerEvent(EventName.OnZoomActiveEnd);
        zoomOn = false;
    }

    private void GamePadZoom()
    {
        actionZoomOn.Enable();

        // While zoom is unavailable, the frame exits before ZoomOn edges are tracked or any axis
        // value is sent.
        if(!ZoomAvailable()) return;

        GamePadCheckZoomOn();

        if (!zoomOn)
        {
            // Sends zero while ZoomOn is released, so the axis stops.
            EventManager<float>.TriggerEvent(EventName.OnZoomAxisChanged, 0);
            return;
        }

        var stickValue = zoomStick.ReadValue<Vector2>();
        
        var stickMagnitude = stickValue.magnitude;
        var allowedDirectionChangeMagnitude = 0.3f;

        // For a Vector2 these dot products are its y and x parts, and the threshold is 0.7. Stick
        // (0.8, 0.1) passes on x and sends about +0.81. Stick (0, -0.9) sends -0.9. Stick (0.5,
        // 0.5) sends nothing.
        var stickUp = Vector3.Dot(stickValue, Vector3.up);
        var stickRight = Vector3.Dot(stickValue, Vector3.right);

        if (stickUp > 1 - allowedDirectionChangeMagnitude || stickRight > 1 - allowedDirectionChangeMagnitude)
            EventManager<float>.TriggerEvent(EventName.OnZoomAxisChanged, stickMagnitude);
        else if(stickUp < -1 + allowedDirectionChangeMagnitude || stickRight < -1 + allowedDirectionChangeMagnitude)
            EventManager<float>.TriggerEvent(EventName.OnZoomAxisChanged, -stickMagnitude);
    }

    private void OnGameClear()
    {
        isClear = true;
    }
    private void OnZoomStart() => onZoomStart?.Invoke();
    private void OnBlockStart() => block = true;
    // The end of a move input lifts its own block, not a running dialogue's.
    private void OnBlockEnd() => block = dialogueBlock;
    private void OnDialogueStart() => block = dialogueBlock = true;
    private void OnDialogueEnd() => block = dialogueBlock = false;

    private void OnDestroy()
    {
        EventManager.StopListening(EventName.OnZoomStart, OnZoomStart);
        EventManager.StopListening(EventName.OnGameClear, OnGameClear);
        EventManager.StopListening(EventName.OnDialogueStart, OnDialogueStart);
        EventManager.StopListening(EventName.OnDialogueEnd, OnDialogueEnd);
        
        EventManager.StopListening(EventName.OnObjectRotateInputStart, OnBlockStart);
        EventManager.StopListening(EventName.OnObjectRotateInputEnd, OnBlockEnd);
        EventManager.StopListening(EventName.OnObjectMoveInputStart, OnBlockStart);
        EventManager.StopListening(EventName.OnObjectMoveInputEnd, OnBlockEnd);

        InputManager.Instance?.StopListen(KeyActionType.ZoomIn, ZoomIn);
        InputManager.Instance?.StopListen(KeyActionType.ZoomOut, ZoomOut);
    }

    private void OnValidate()
    {
        // Runs when inspector values are edited, pushing the changed settings to listeners right
        // away.
        EventManager<ZoomData>.TriggerEvent(EventName.OnZoomValueChanged, zoomSettings);
    }
}
