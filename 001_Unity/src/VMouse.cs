/*
 * Runs a gamepad cursor on top of VirtualMouseInput. Visibility is a counter: enable events raise
 * it, disable events lower it, and scene changes reset it to zero. The cursor moves only while the
 * count is positive and a gamepad is active. Object move and rotate input swap the stick binding
 * on both the virtual mouse and the GamePadMove action; while rotating, the cursor is pinned to
 * its position from rotation start and restored afterward. The static Position exposes the
 * cursor's anchored position, and cursor sprite and hotspot changes arrive through
 * OnChangeCursorType.
 */
using System.Collections;
using System.Collections.Generic;
using UnityEngine;
using UnityEngine.EventSystems;
using UnityEngine.InputSystem;
using UnityEngine.InputSystem.LowLevel;
using UnityEngine.InputSystem.UI;
using UnityEngine.UI;
using UnityEngine.Events;

public class VMouse : MonoBehaviour
{
    public const float MIN_CURSOR_SPEED = 100f;
    public const float MAX_CURSOR_SPEED = 1100f;
    /// <summary>
    /// Cursor speed is scaled by screen width relative to this; a 3840-wide screen doubles the
    /// option speed.
    /// </summary>
    private const float STANDARD_WIDTH = 1920f;
    
    [SerializeField] private Transform target;
    [SerializeField] private VirtualMouseInput virtualMouseInput;
    private RectTransform rectTransform;
    private InputAction action;
    /// <summary>
    /// Set on the first frame of stick input; that frame writes nothing back to the virtual mouse.
    /// </summary>
    private bool move = false;

    [SerializeField] private CanvasScaler canvasScaler;

    /// <summary>
    /// Static, so it holds the last cursor position seen by whichever instance updated it.
    /// </summary>
    private static Vector3 position;
    public static Vector3 Position => position;
    public static bool Active { get; private set; }
    
    [SerializeField] private Sprite[] cursorIcons;
    [SerializeField] private Image cursorVisual;
    
    [SerializeField] private UnityEvent onActiveVMouse;
    [SerializeField] private UnityEvent onInactiveVMouse;

    /// <summary>
    /// Net count of enable minus disable events; the cursor shows only while it is positive.
    /// </summary>
    private int visible;
    private List<EventName> enableEvt = new List<EventName>()
    {
        EventName.OnUIInActive,
        EventName.OnCursorMoveCreditScene,
    };
    private List<EventName> disableEvt = new List<EventName>()
    {
        EventName.OnUIActive,
        EventName.OnExitCreditScene,
        EventName.OnGameClear,
    };

    private bool rotate;
    /// <summary>
    /// Anchored position saved when rotation starts; used to hold the cursor still and then restore
    /// it.
    /// </summary>
    private Vector2 prevPos;

    private InputActionAsset Asset => MonoSingleton<InputManager>.Instance.PlayerInputAsset;
    private string RotationStick => KeyActionType.RotationStick.ToString();
    private string DefaultStick => KeyActionType.DefaultStick.ToString();
    private string MovementStick => KeyActionType.MovementStick.ToString();
    
    private void Awake()
    {
        rectTransform = target as RectTransform;
        // The GamePadMove action gets the same stick binding as the virtual mouse, so ReadValue in
        // Update reflects the stick that drives the cursor.
        action = Asset.FindAction("GamePadMove");
        
        action.Enable();
        
        EventManager.StartListening(EventName.OnObjectMoveInputStart, MoveStart);
        EventManager.StartListening(EventName.OnObjectRotateInputStart, RotateStart);
        EventManager.StartListening(EventName.OnObjectMoveInputEnd, ChangeToDefault);
        EventManager.StartListening(EventName.OnObjectRotateInputEnd, RotateEnd);
        EventManager.StartListening(EventName.OnDialogueCompleteFade, OnDialogueComplete);
        EventManager<Vector2Int>.StartListening(EventName.OnChangeResolution, ChangeCanvasResolution);
        EventManager<CursorController.CursorData>.StartListening(EventName.OnChangeCursorType, OnChangeCursorImage);
        EventManager.StartListening(EventName.OnStartClean, MoveToCenter);
        ListeningVisualEvent();
        
        ChangeCanvasResolution(new Vector2Int(Screen.width, Screen.height));
        EventSystem system = EventSystem.current;
    }

    private void OnDialogueComplete()
    {
        // Only when an antique is current does the cursor recenter and gain one visibility count.
        if (MonoSingleton<GameManager>.Instance.CurrentAntique != null)
        {
            MoveToCenter();
            EnableCursor();
        }
    }

    private void Start()
    {
        ResetVisible();
    }

    private void OnChangeCursorImage(CursorController.CursorData data)
    {
        // A cursor type with no matching sprite is ignored, leaving the sprite and offset
        // unchanged.
        if (cursorIcons.Length <= (int)data.CursorType)
            return;
        
        cursorVisual.sprite = cursorIcons[((int)data.CursorType)];
        
        SetCursorPosition(data);
    }

    private void SetCursorPosition(CursorController.CursorData data)
    {
        RectTransform cursorRectTransform = cursorVisual.transform as RectTransform;
        float originalSize = cursorRectTransform.sizeDelta.x;
        // Scales the cursor relative to a 128-pixel texture; a 64x64 texture gives 0.5.
        Vector2 sizeRatio = new Vector2(data.CursorTexture.width, data.CursorTexture.height) / 128;
        target.localScale = sizeRatio;

        Vector2 pos = data.Hotspot;
        // Hotspot x is mirrored. Example: size 100, hotspot (0.2, 0.3) gives (0.8, 0.3), so the
        // offset is (80, 30) minus (100, 100), which is (-20, -70).
        pos.x = 1 - data.Hotspot.x;

        Vector2 anchorPos = originalSize * pos;
        anchorPos -= originalSize * Vector2.one;
        cursorRectTransform.anchoredPosition = anchorPos;
    }

    private void RotateStart()
    {
        var path = Asset.FindAction(RotationStick).bindings[0].effectivePath;
        ChangeToAnotherPath(path);
        
        // Pushes the rotate cursor; RotateEnd removes it.
        CursorController.Instance.AddCurrentCursor(CursorType.Rotate);

        rotate = true;
        prevPos = rectTransform.anchoredPosition;
    }

    private void RotateEnd()
    {
        ChangeToDefault();

        CursorController.Instance.RemoveCurrentCursor(CursorType.Rotate);
        rotate = false;
        
        // Writes the saved position into the virtual mouse state, and InputSystem.Update applies
        // it immediately rather than next frame.
        UnityEngine.InputSystem.LowLevel.InputState.Change(virtualMouseInput.virtualMouse.position, prevPos);

        InputSystem.Update();
    }
    
    
    private void MoveStart()
    {
        var path = Asset.FindAction(MovementStick).bindings[0].effectivePath;
        ChangeToAnotherPath(path);
    }

    private void ChangeToAnotherPath(string path)
    {
        // Each action's first binding is erased and the new path appended, which replaces the
        // stick only when each action holds a single binding.
        virtualMouseInput.stickAction.action.ChangeBinding(0).Erase();
        virtualMouseInput.stickAction.action.AddBinding(path);
        
        action.ChangeBinding(0).Erase();
        action.AddBinding(path);
    }
    
    private void ChangeToDefault()
    {
        var path = Asset.FindAction(DefaultStick).bindings[0].effectivePath;
        virtualMouseInput.stickAction.action.ChangeBinding(0).Erase();
        virtualMouseInput.stickAction.action.AddBinding(path);
        
        action.ChangeBinding(0).Erase();
        action.AddBinding(path);
    }

    private void Update()
    {
        // While VirtualMouseInput is disabled, the cursor is neither moved nor hidden.
        if (virtualMouseInput.enabled == false)
            return;

        if (rotate)
        {
            // Rotation stick input would otherwise drift the cursor, so it is snapped back to
            // prevPos every frame.
            if (MonoSingleton<InputManager>.Instance.IsGamePad)
                rectTransform.anchoredPosition = prevPos;
            
            return;
        }
        
        if (MonoSingleton<InputManager>.Instance.IsGamePad == false)
        {
            cursorVisual.gameObject.SetActive(false);
            return;
        }
        
        virtualMouseInput.cursorSpeed =
            SaveSystem.CurSaveData.OptionData.GamePadCursorSpeed * (Screen.width / STANDARD_WIDTH);
        
        // A non-positive count freezes the cursor by zeroing its speed.
        if (visible <= 0)
        {
            virtualMouseInput.cursorSpeed = 0;
            return;
        }

        if (visible > 0)
            if (cursorVisual.gameObject.activeInHierarchy == false && GamePadControlsAny())
            {
                cursorVisual.gameObject.SetActive(true);
                Vector3 mousePos = ClampPosition(Input.mousePosition);
                
                UnityEngine.InputSystem.LowLevel.InputState.Change(virtualMouseInput.virtualMouse.position, mousePos);
                
                InputSystem.Update();
                
                position = rectTransform.anchoredPosition;
                return;
            }

        var value = action.ReadValue<Vector2>();

        position = rectTransform.anchoredPosition;
        
        if (value.magnitude > 0)
        {
            // The first frame of stick movement only sets the flag and returns.
            if (move == false)
            {
                move = true;
                return;
            }
            
            // Keeps the cursor inside 0..Screen.width and 0..Screen.height by writing the clamped
            // position back into the virtual mouse.
            Vector3 pos = ClampPosition(rectTransform.anchoredPosition);
            
            UnityEngine.InputSystem.LowLevel.InputState.Change(virtualMouseInput.virtualMouse.position, pos);
            
            return;
        }
        
        // Reset once the stick is released so the next movement again starts with a skipped frame.
        if (move && value.magnitude == 0)
            move = false;
    }

    private Vector3 ClampPosition(Vector3 pos)
    {
        Vector3 newPos = pos;
        // Only x and y are clamped; z passes through unchanged.
        newPos.x = Mathf.Clamp(pos.x, 0, Screen.width);
        newPos.y = Mathf.Clamp(pos.y, 0, Screen.height);

        return newPos;
    }

    private void MoveToCenter()
    {
        if (MonoSingleton<InputManager>.Instance.IsGamePad)
        {
            // Example: 1920x1080 centers at (960, 540). Mouse users are not moved.
            Vector2 pos = new Vector2(Screen.width * 0.5f, Screen.height * 0.5f);
            
            UnityEngine.InputSystem.LowLevel.InputState.Change(virtualMouseInput.virtualMouse.position, pos);
            
            InputSystem.Update();
            
            rectTransform.anchoredPosition = pos;
            position = rectTransform.anchoredPosition;
        }
    }

    private void ChangeCanvasResolution(Vector2Int res)
    {
        // Tracks the current resolution as the scaler's reference, so canvas units follow the
        // screen size.
        canvasScaler.referenceResolution = new Vector2(res.x,res.y);
    }

    private void ListeningVisualEvent()
    {
        foreach (var evtName in enableEvt)
            EventManager.StartListening(evtName, EnableCursor);
        foreach (var evtName in disableEvt)
            EventManager.StartListening(evtName, DisableCursor);
        
        EventManager.StartListening(EventName.OnSceneChangeStart, ResetVisible);
    }

    private void StopVisualEvent()
    {
        foreach (var evtName in enableEvt)
            EventManager.StopListening(evtName, EnableCursor);
        foreach (var evtName in disableEvt)
            EventManager.StopListening(evtName, DisableCursor);
        
        EventManager.StopListening(EventName.OnSceneChangeStart, ResetVisible);
    }

    private void EnableCursor()
    {
        // Visibility is counted. After two disables, one enable leaves the count at -1 and the
        // cursor stays hidden.
        visible++;
        if (visible > 0)
        {
            Active = true;
            onActiveVMouse?.Invoke();
            
            cursorVisual.gameObject.SetActive(true);
            // Each enable starts its own fade-in coroutine.
            StartCoroutine(Fade(1f));
        }
    }

    private void DisableCursor()
    {
        visible--;
        if (visible <= 0)
        {
            Active = false;
            onInactiveVMouse?.Invoke();
            cursorVisual.gameObject.SetActive(false);
        }
    }

    private void ResetVisible()
    {
        // Called from Start and on every scene change, so visibility counts never carry across
        // scenes.
        visible = 0;
        onInactiveVMouse?.Invoke();
        Active = false;
        cursorVisual.gameObject.SetActive(false);
    }
    
    [RuntimeInitializeOnLoadMethod(RuntimeInitializeLoadType.SubsystemRegistration)]
    private static void InitStatic()
    {
        // Resets the static flag for play sessions run with domain reload turned off.
        Active = false;
    }

    bool GamePadControlsAny()
    {
        var gamepad = Gamepad.current;

        // True on any face button pressed this frame or any nonzero left stick, right stick or
        // d-pad reading.
        return gamepad.buttonSouth.wasPressedThisFrame
               || gamepad.buttonNorth.wasPressedThisFrame
               || gamepad.buttonEast.wasPressedThisFrame
               || gamepad.buttonWest.wasPressedThisFrame
               || gamepad.leftStick.ReadValue() != Vector2.zero
               || gamepad.rightStick.ReadValue() != Vector2.zero
               || gamepad.dpad.ReadValue() != Vector2.zero;
    }

    private void OnDestroy()
    {
        // Unregisters every listener added in Awake.
        EventManager.StopListening(EventName.OnObjectMoveInputStart, MoveStart);
        EventManager.StopListening(EventName.OnObjectRotateInputStart, RotateStart);
        EventManager.StopListening(EventName.OnObjectMoveInputEnd, ChangeToDefault);
        EventManager.StopListening(EventName.OnObjectRotateInputEnd, RotateEnd);
        EventManager.StopListening(EventName.OnDialogueCompleteFade, OnDialogueComplete);
        EventManager<Vector2Int>.StopListening(EventName.OnChangeResolution, ChangeCanvasResolution);
        EventManager<CursorController.CursorData>.StopListening(EventName.OnChangeCursorType, OnChangeCursorImage);
        EventManager.StopListening(EventName.OnStartClean, MoveToCenter);
        StopVisualEvent();
    }

    IEnumerator Fade(float delay)
    {
        float timer = 0;
        const float targetTime = 1f;
        while (timer <= delay)
        {
            timer += Time.deltaTime;
            // Alpha is timer over one second, so with delay 1 the cursor goes from transparent to
            // fully opaque in about a second.
            cursorVisual.color = new Color(1, 1, 1, timer / targetTime);
            yield return null;
        }
    }
}
