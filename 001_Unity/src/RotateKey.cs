/*
 * Lets the player rotate an object by holding the rotate action (mouse via InputManager, or the
 * right stick on gamepad) and dragging. While held, each frame's pointer delta, scaled and capped,
 * becomes a camera-relative rotation folded into a local target quaternion. FixedUpdate eases the
 * object's local rotation toward that target. Input start/hold/end and actual motion start/end are
 * announced through EventManager and UnityEvents, and stopRotating blocks both new holds and
 * easing.
 */
using DG.Tweening;
using POP.Sound;
using UnityEngine;
using UnityEngine.Events;
using UnityEngine.InputSystem;

public class RotateKey : MonoBehaviour
{
    [SerializeField] private float randomAE = 30; 
    [SerializeField] private Transform rotated;
    [SerializeField] private float rotationSpeed;
    [SerializeField] private float maxSpeed;
    [SerializeField] private float lerpValue;
    
    [SerializeField] UnityEvent onRotateStart;
    [SerializeField] UnityEvent onRotateEnd;
    
    [SerializeField] UnityEvent onMouseDragStart;
    
    [SerializeField] private AudioEvent rotateStartAE;
    
    /// <summary>
    /// isRotating means the object is visibly moving toward target. holding means input is held,
    /// and dragging means the pointer has moved enough this hold.
    /// </summary>
    private bool isRotating;
    
    private bool stopRotating;

    private bool dragging;
    private bool holding;

    /// <summary>
    /// Expressed in the local space of rotated, matching localRotation.
    /// </summary>
    private Quaternion target;
    private Transform camera;
    
    PlayerInputDefault playerInput;
    private void Awake()
    {
        MonoSingleton<InputManager>.Instance.StartListen(KeyActionType.Rotate, OnRightMouseAction); 
    }
    
    private void Start()
    {
        playerInput = new PlayerInputDefault();
        playerInput.Enable();
        mouseDeltaAction = playerInput.Player.Delta;
        rotationStick = playerInput.Player.RotationStick;
        
        camera = Camera.main.transform;
    }

    private void OnRightMouseAction(InputState state)
    {
        switch (state)
        {
            case InputState.Down:
                OnRotateStart();
                break;
            
            case InputState.Up:
                OnRotateEnd();
                break;
        }
    }

    private void Update()
    {
        if (MonoSingleton<InputManager>.Instance.IsGamePad)
        {
            CheckRotationStick();
        }

        if (holding)
        {
            OnRotateUpdate();
        }
    }

    private InputAction mouseDeltaAction, rotationStick;
    
    /// <summary>
    /// Last frame's stick magnitude. A new stick hold needs it at or below 0.001, so after a
    /// refused start (for example, a panel open) the stick must return to rest before retrying.
    /// </summary>
    private float prevAxis;
    private void CheckRotationStick()
    {
        var input = rotationStick.ReadValue<Vector2>();
                
        if (!holding && prevAxis <= 0.001f && input.sqrMagnitude > 0)
        {
            OnRotateStart();
        }
        else if(holding && input.sqrMagnitude <= 0)
        {
            OnRotateEnd();
        }

        prevAxis = input.magnitude;
    }
        
    
    private void OnRotateStart()
    {
        // Refused while any UI panel is open or rotation is stopped. Resetting target to the
        // current rotation makes each hold start from where the object is now.
        if (!MonoSingleton<UIManager>.Instance.PanelEmpty) return;
        if (stopRotating) return;
        
        target = rotated.localRotation;
        holding = true;
        
        CursorController.Instance.AddCurrentCursor(CursorType.Rotate);
        EventManager.TriggerEvent(EventName.OnObjectRotateInputStart);
    }

    private void FixedUpdate()
    {
        if (stopRotating)
        {
            return;
        }

        if (rotated == null)
        {
            return;
        }

        // Moves a fixed fraction of the remaining angle each step. With lerpValue 10 and a 0.02
        // step, t is 0.2, so it covers 20% of the gap per step.
        Quaternion newRotation = Quaternion.Lerp(rotated.localRotation, target, lerpValue * Time.fixedDeltaTime);
        rotated.localRotation = newRotation;

        UpdateRotateEvent(rotated.localRotation, target);
    }
    
    private void OnRotateUpdate()
    {
        // The delta is capped per frame at maxSpeed * deltaTime. For example, maxSpeed 600 at 60
        // fps gives a cap of 10.
        Vector3 inputDelta = mouseDeltaAction.ReadValue<Vector2>() * rotationSpeed;
        
        float maxThisFrame = maxSpeed * Time.deltaTime;
        if (inputDelta.magnitude > maxThisFrame)
        {
            inputDelta = inputDelta.normalized * maxThisFrame;
        }
        
        // onMouseDragStart fires once per hold, when the squared delta first exceeds 0.1.
        if (!dragging && inputDelta.sqrMagnitude > 0.1f)
        {
            dragging = true;
            onMouseDragStart?.Invoke();
        }
        
        // Horizontal drag turns about the camera's up axis (negated) and vertical drag about its
        // right axis. TransformDirection puts these into world space.
        Vector3 moveDelta = new Vector3(inputDelta.y, -inputDelta.x, 0);
        moveDelta = camera.TransformDirection(moveDelta);

        Quaternion parentQuaternion = Quaternion.identity;
        if (rotated.parent != null)
        {
            parentQuaternion = rotated.parent.rotation;
        }

        // Converts target to world space, applies the world rotation and converts back to local.
        // The drag therefore stays camera-relative under any parent rotation.
        target = parentQuaternion * target;
        target = Quaternion.Euler(moveDelta) * target;
        target = Quaternion.Inverse(parentQuaternion) * target;
        
        EventManager.TriggerEvent(EventName.OnObjectRotateInputHold);
    }

    private void OnRotateEnd()
    {
        CursorController.Instance.RemoveCurrentCursor(CursorType.Rotate);
        EventManager.TriggerEvent(EventName.OnObjectRotateInputEnd);
        
        dragging = false;
        holding = false;
    }

    /// <summary>
    /// A distance of exactly 0.1 neither starts nor ends the motion state.
    /// </summary>
    private void UpdateRotateEvent(Quaternion current, Quaternion target)
    {
        if (!isRotating && Vector3.Distance(current.eulerAngles, target.eulerAngles) > 0.1f)
        {
            EventManager.TriggerEvent(EventName.OnObjectRotateStart);
            onRotateStart?.Invoke();
            isRotating = true;
        }
        else if (isRotating && Vector3.Distance(current.eulerAngles, target.eulerAngles) < 0.1f)
        {
            EventManager.TriggerEvent(EventName.OnObjectRotateEnd);
            isRotating = false;
            onRotateEnd?.Invoke();
        }
    }

    private void StopRotating()
    {
        stopRotating = true;
        if (holding)
        {
            OnRotateEnd();
        }
    }

    /// <summary>
    /// Snapping target to the current rotation stops easing from resuming toward an old target.
    /// </summary>
    private void ContinueRotating()
    {
        target = rotated.localRotation;        
        
        stopRotating = false;
    }

    private void OnApplicationFocus(bool hasFocus)
    {
        // OnRotateEnd runs even when nothing is held, so the cursor removal and end event happen
        // on every focus loss.
        if (!hasFocus)
        {
            OnRotateEnd();
        }
    }
    
    private void OnDestroy()
    {
        playerInput.Disable();

        InputManager.Instance?.StopListen(KeyActionType.Rotate, OnRightMouseAction);
    } 
}
