using System;
using System.Collections;
using System.Collections.Generic;
using UnityEngine;
using UnityEngine.InputSystem;

/// <summary>
/// Reads the game's input actions every frame and calls each listener with Down on the press,
/// Hold on every later frame while held and Up on the release. Also tells which device was used
/// last, rebinds keys and keeps the player's bindings in PlayerPrefs.
/// </summary>
public class InputManager : MonoSingleton<InputManager>
{
    private const string BINDING_OVERRIDES_KEY = "InputBindingOverrides";
    private const string KEYBOARD_MOUSE_GROUP = "Keyboard&Mouse";
    private const string GAMEPAD_GROUP = "Gamepad";
    private const string REBIND_CANCEL_PATH = "<Keyboard>/escape";

    private PlayerInputDefault playerInput;

    private readonly Dictionary<InputAction, Action<InputState>> listeners = new Dictionary<InputAction, Action<InputState>>();
    private readonly Dictionary<KeyCode, InputAction> keyCodeActions = new Dictionary<KeyCode, InputAction>();
    // Reused each frame to walk the listened actions, since a listener may start or stop listening.
    private readonly List<InputAction> listenedActions = new List<InputAction>();

    private bool isGamePad;
    private ConsoleCursor consoleCursor;
    private Coroutine vibrateCoroutine;

    /// <summary>
    /// Raised when an interactive rebind ends, whether it completed or was cancelled.
    /// </summary>
    public event Action<InputActionRebindingExtensions.RebindingOperation> OnRebindFinished;

    public InputActionAsset PlayerInputAsset => playerInput.asset;

    /// <summary>
    /// The pointer in screen pixels. While a gamepad is used the virtual mouse is the current
    /// mouse, so this follows the gamepad cursor too.
    /// </summary>
    public Vector3 MousePosition => Mouse.current.position.ReadValue();

    public bool IsGamePad => isGamePad;
    public bool IsMouse => !isGamePad;

    public ConsoleCursor ConsoleCursor
    {
        get
        {
            // Each scene has its own, so a destroyed one is looked up again.
            if (consoleCursor == null)
            {
                consoleCursor = FindObjectOfType<ConsoleCursor>();
            }
            return consoleCursor;
        }
    }

    /// <summary>
    /// The asset is ready as soon as the singleton exists, because other objects' Awake reads it.
    /// </summary>
    private void Awake()
    {
        playerInput = new PlayerInputDefault();
        if (PlayerPrefs.HasKey(BINDING_OVERRIDES_KEY))
        {
            PlayerInputAsset.LoadBindingOverridesFromJson(PlayerPrefs.GetString(BINDING_OVERRIDES_KEY));
        }
        playerInput.Enable();
    }

    private void Update()
    {
        UpdateDevice();

        listenedActions.Clear();
        listenedActions.AddRange(listeners.Keys);
        foreach (InputAction action in listenedActions)
        {
            if (listeners.TryGetValue(action, out Action<InputState> listener))
            {
                Dispatch(action, listener);
            }
        }
    }

    private static void Dispatch(InputAction action, Action<InputState> listener)
    {
        if (action.WasPressedThisFrame())
        {
            listener(InputState.Down);
        }
        else if (action.IsPressed())
        {
            listener(InputState.Hold);
        }

        if (action.WasReleasedThisFrame())
        {
            listener(InputState.Up);
        }
    }

    /// <summary>
    /// The gamepad is checked first: its buttons also press the virtual mouse, which must not
    /// count as mouse use.
    /// </summary>
    private void UpdateDevice()
    {
        Gamepad gamepad = Gamepad.current;
        if (gamepad != null && GamePadUsed(gamepad))
        {
            isGamePad = true;
            return;
        }

        Keyboard keyboard = Keyboard.current;
        Mouse mouse = Mouse.current;
        if ((keyboard != null && keyboard.anyKey.wasPressedThisFrame)
            || (mouse != null && (mouse.delta.ReadValue() != Vector2.zero
                                  || mouse.leftButton.wasPressedThisFrame
                                  || mouse.rightButton.wasPressedThisFrame
                                  || mouse.middleButton.wasPressedThisFrame)))
        {
            isGamePad = false;
        }
    }

    private static bool GamePadUsed(Gamepad gamepad)
    {
        return gamepad.buttonSouth.wasPressedThisFrame
               || gamepad.buttonNorth.wasPressedThisFrame
               || gamepad.buttonEast.wasPressedThisFrame
               || gamepad.buttonWest.wasPressedThisFrame
               || gamepad.startButton.wasPressedThisFrame
               || gamepad.selectButton.wasPressedThisFrame
               || gamepad.leftShoulder.wasPressedThisFrame
               || gamepad.rightShoulder.wasPressedThisFrame
               || gamepad.leftTrigger.wasPressedThisFrame
               || gamepad.rightTrigger.wasPressedThisFrame
               || gamepad.leftStick.ReadValue() != Vector2.zero
               || gamepad.rightStick.ReadValue() != Vector2.zero
               || gamepad.dpad.ReadValue() != Vector2.zero;
    }

    public void StartListen(KeyActionType actionType, Action<InputState> listener)
    {
        StartListen(GetInputAction(actionType), listener);
    }

    public void StopListen(KeyActionType actionType, Action<InputState> listener)
    {
        StopListen(GetInputAction(actionType), listener);
    }

    public void StartListen(KeyCode keyCode, Action<InputState> listener)
    {
        StartListen(GetKeyCodeAction(keyCode), listener);
    }

    public void StopListen(KeyCode keyCode, Action<InputState> listener)
    {
        StopListen(GetKeyCodeAction(keyCode), listener);
    }

    private void StartListen(InputAction action, Action<InputState> listener)
    {
        listeners.TryGetValue(action, out Action<InputState> current);
        listeners[action] = current + listener;
    }

    private void StopListen(InputAction action, Action<InputState> listener)
    {
        if (!listeners.TryGetValue(action, out Action<InputState> current))
        {
            return;
        }

        current -= listener;
        if (current == null)
        {
            listeners.Remove(action);
        }
        else
        {
            listeners[action] = current;
        }
    }

    /// <summary>
    /// A key outside the asset gets an action of its own, bound to the same control, so it reports
    /// press, hold and release like the asset's actions. Mouse0 also matches the virtual mouse.
    /// </summary>
    private InputAction GetKeyCodeAction(KeyCode keyCode)
    {
        if (!keyCodeActions.TryGetValue(keyCode, out InputAction action))
        {
            string path = keyCode == KeyCode.Mouse0
                ? "<Mouse>/leftButton"
                : "<Keyboard>/" + keyCode.ToString().ToLowerInvariant();
            action = new InputAction(keyCode.ToString(), InputActionType.Button, path);
            action.Enable();
            keyCodeActions.Add(keyCode, action);
        }
        return action;
    }

    public InputAction GetInputAction(KeyActionType actionType)
    {
        return PlayerInputAsset.FindAction(actionType.ToString());
    }

    public InputAction GetInputAction(string actionName)
    {
        return PlayerInputAsset.FindAction(actionName);
    }

    /// <summary>
    /// The action's first binding for the keyboard and mouse, or for the gamepad; the index is -1
    /// when the action has none for that device.
    /// </summary>
    public ActionMap GetActionMap(KeyActionType actionType, bool gamePad)
    {
        InputAction action = GetInputAction(actionType);
        string group = gamePad ? GAMEPAD_GROUP : KEYBOARD_MOUSE_GROUP;

        int index = -1;
        for (int i = 0; i < action.bindings.Count; i++)
        {
            if (InGroup(action.bindings[i], group))
            {
                index = i;
                break;
            }
        }

        return new ActionMap(actionType, action.name, index);
    }

    /// <summary>
    /// Waits for the next control pressed and binds it to the mapped binding. A control matching
    /// one of excludedPaths is ignored; when devicePaths are given, the control must match one of
    /// them. Escape cancels.
    /// </summary>
    public void OnBindingStart(ActionMap actionMap, string[] excludedPaths, string[] devicePaths)
    {
        InputAction action = PlayerInputAsset.FindAction(actionMap.actionName);
        // An enabled action cannot be rebound, so it stays off until the rebind ends.
        action.Disable();

        InputActionRebindingExtensions.RebindingOperation operation = action
            .PerformInteractiveRebinding(actionMap.index)
            .WithCancelingThrough(REBIND_CANCEL_PATH)
            .OnComplete(FinishRebind)
            .OnCancel(FinishRebind);

        foreach (string path in excludedPaths)
        {
            operation.WithControlsExcluding(path);
        }
        foreach (string path in devicePaths)
        {
            operation.WithControlsHavingToMatchPath(path);
        }

        operation.Start();
    }

    private void FinishRebind(InputActionRebindingExtensions.RebindingOperation operation)
    {
        operation.action.Enable();
        SaveBindingOverrides();
        OnRebindFinished?.Invoke(operation);
        operation.Dispose();
    }

    public void ResetKeyMouseSetting()
    {
        ResetBindings(KEYBOARD_MOUSE_GROUP);
    }

    public void ResetGamepadSetting()
    {
        ResetBindings(GAMEPAD_GROUP);
    }

    private void ResetBindings(string group)
    {
        foreach (InputAction action in PlayerInputAsset)
        {
            for (int i = 0; i < action.bindings.Count; i++)
            {
                if (InGroup(action.bindings[i], group))
                {
                    action.RemoveBindingOverride(i);
                }
            }
        }
        SaveBindingOverrides();
    }

    private static bool InGroup(InputBinding binding, string group)
    {
        return binding.groups != null && binding.groups.Contains(group);
    }

    private void SaveBindingOverrides()
    {
        PlayerPrefs.SetString(BINDING_OVERRIDES_KEY, PlayerInputAsset.SaveBindingOverridesAsJson());
        PlayerPrefs.Save();
    }

    /// <summary>
    /// Rumbles the gamepad in use for the given seconds, unless vibration is off in the options.
    /// </summary>
    public void Vibrate(float lowFrequency, float highFrequency, float duration)
    {
        Gamepad gamepad = Gamepad.current;
        if (gamepad == null || !isGamePad || !SaveSystem.CurSaveData.OptionData.Vibrate)
        {
            return;
        }

        VibrateStop();
        gamepad.SetMotorSpeeds(lowFrequency, highFrequency);
        vibrateCoroutine = StartCoroutine(StopVibrateAfter(duration));
    }

    private IEnumerator StopVibrateAfter(float duration)
    {
        yield return new WaitForSecondsRealtime(duration);
        vibrateCoroutine = null;
        VibrateStop();
    }

    public void VibrateStop()
    {
        if (vibrateCoroutine != null)
        {
            StopCoroutine(vibrateCoroutine);
            vibrateCoroutine = null;
        }
        Gamepad.current?.SetMotorSpeeds(0f, 0f);
    }

    private void OnDestroy()
    {
        VibrateStop();
        playerInput.Disable();
    }

    /// <summary>
    /// Resets the shutdown flag when the domain reload is skipped in the editor.
    /// </summary>
    [RuntimeInitializeOnLoadMethod(RuntimeInitializeLoadType.SubsystemRegistration)]
    private static void InitStatic()
    {
        shuttingDown = false;
    }
}
