/*
 * Turns the current antique toward a target rotation that mouse drags, the gamepad stick or the
 * rotate-delta event adjust, easing the transform there on each physics step. Input handlers
 * change only target, held in local space and composed through the parent's world rotation.
 * FixedUpdate lerps localRotation toward target and raises start and end events as the motion
 * begins and settles. Six stop/continue event pairs gate both the easing and new drags through a
 * bitmask, and the reset event points target back at the selected antique's stored rotation.
 */
using System.Collections.Generic;
using UnityEngine;
using UnityEngine.Events;
using UnityEngine.InputSystem;

public class RotateObject : MonoBehaviour
{
    private Transform rotated;
    [SerializeField]
    private float rotationSpeed;
    [SerializeField]
    private float maxSpeed;
    [SerializeField]
    private float lerpValue;
    private Quaternion target;
    [SerializeField]
    private UnityEvent onRotateStart;
    [SerializeField]
    private UnityEvent onRotateEnd;
    [SerializeField]
    private UnityEvent onMouseDragStart;
    /// <summary>
    /// True between the OnObjectRotateStart and OnObjectRotateEnd events raised by
    /// UpdateRotateEvent.
    /// </summary>
    private bool isRotating;
    /// <summary>
    /// Cached stopPairs != 0 for the per-frame checks.
    /// </summary>
    private bool stopRotating;
    // One bit per stop/continue pair that is currently stopped.
    private int stopPairs;
    private readonly List<System.Action> stopHandlers = new List<System.Action>();
    private readonly List<System.Action> continueHandlers = new List<System.Action>();
    /// <summary>
    /// holding is true while a rotate input is down; dragging turns true when that hold first gives
    /// a large enough step, so onMouseDragStart fires once per hold.
    /// </summary>
    private bool dragging;
    private bool holding;
    private Transform camera;
    private InputAction mouseDeltaAction;
    private InputAction rotationStick;
    /// <summary>
    /// Stick magnitude from the previous frame, used to detect a new push from rest.
    /// </summary>
    private float prevAxis;

    /// <summary>
    /// Each stop event pairs by position with a continue event below; rotation stays stopped while
    /// any pair's last event was its stop.
    /// </summary>
    private readonly List<EventName> stopRotatingEvt = new List<EventName>()
    {
        EventName.OnObjectRotateBlock, 
        EventName.OnDialogueStart,
        EventName.OnGameClear,
        EventName.OnPauseWindowActive,
        EventName.OnObjectMoveInputStart,
        EventName.OnZoomActiveStart
    };
    private readonly List<EventName> continueRotatingEvt = new List<EventName>()
    {
        EventName.OnObjectRotateUnBlock, 
        EventName.OnDialogueEnd,
        EventName.OnFinishClearAnimation,
        EventName.OnPauseWindowInactive,
        EventName.OnObjectMoveInputEnd,
        EventName.OnZoomActiveEnd
    };

    private void Awake()
    {
        EventManager.StartListening(EventName.OnDialogueEnd, UpdateTargetPos);
        EventManager.StartListening(EventName.OnFinishClearAnimation, UpdateTargetPos);
        
        for (int i = 0; i < stopRotatingEvt.Count; i++)
        {
            // A per-iteration copy, so each lambda captures its own pair index rather than the
            // shared loop variable.
            int pair = i;
            // The handlers are stored so OnDestroy can unsubscribe the same delegate instances.
            stopHandlers.Add(() => StopRotating(pair));
            continueHandlers.Add(() => ContinueRotating(pair));
            EventManager.StartListening(stopRotatingEvt[i], stopHandlers[i]);
            EventManager.StartListening(continueRotatingEvt[i], continueHandlers[i]);
        }
        
        InputManager.Instance.StartListen(KeyActionType.Rotate, OnRightMouseAction);
        EventManager.StartListening(EventName.OnResetAntiquePosition, ResetRotation);
        EventManager<Vector2>.StartListening(EventName.OnObjectRotateDelta, OnRotateUpdate);
    }

    private void Start()
    {
        mouseDeltaAction = InputManager.Instance.GetInputAction("Delta");
        mouseDeltaAction.Enable();
        rotationStick = InputManager.Instance.GetInputAction(KeyActionType.RotationStick);
        rotationStick.Enable();

        rotated = GameManager.Instance.CurrentAntique.transform;
        camera = Camera.main.transform;

        var rotateObj = GameManager.Instance.CurrentAntique.transform;

        var antiqueTargetRotation = GameManager.Instance.SelectedAntique.antiqueTargetRotation;
        // Snaps the antique to its stored world rotation and takes the resulting local rotation as
        // the first target, so FixedUpdate starts at rest.
        rotateObj.transform.rotation = antiqueTargetRotation;
            
        target = rotateObj.transform.localRotation;

        // When the dialogue starts on its own, rotation begins blocked under the dialogue pair,
        // and OnDialogueEnd releases it.
        if (DialogueManager.Instance.AutoStart)
            StopRotating(stopRotatingEvt.IndexOf(EventName.OnDialogueStart));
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
        // The stick is polled only while a gamepad is active; mouse presses come through
        // OnRightMouseAction.
        if (InputManager.Instance.IsGamePad)
            CheckRotationStick();

        if (holding)
        {
            var delta = mouseDeltaAction.ReadValue<Vector2>();
            OnRotateUpdate(delta);
        }
    }

    private void FixedUpdate()
    {
        if (stopRotating)
            return;
        
        if (rotated == null)
            return;
        
        // Exponential easing: with lerpValue 5 and a 0.02 s step, each step covers 10% of the
        // remaining angle.
        var rot = Quaternion.Lerp(rotated.localRotation, target, lerpValue * Time.fixedDeltaTime);
        rotated.localRotation = rot;
        UpdateRotateEvent(rotated.localRotation, target);
    }

    private void CheckRotationStick()
    {
        rotationStick = InputManager.Instance.GetInputAction(KeyActionType.RotationStick);

        var axis = rotationStick.ReadValue<Vector2>();

        // A hold starts only from a stick that was at rest last frame, so a tilt that was refused
        // while blocked must return to rest before it can start rotation.
        if (holding == false && prevAxis <= 0.001f && axis.sqrMagnitude > 0)
        {
            OnRotateStart();
        } else if (holding && axis.sqrMagnitude <= 0)
        {
            OnRotateEnd();
        }

        prevAxis = axis.magnitude;
    }

    private void OnRotateStart()
    {
        // Refused while any UI panel is open or rotation is stopped.
        if (UIManager.Instance.PanelEmpty == false)
            return;

        if (stopRotating)
            return;

        // Setting target to the current rotation drops any easing still in progress, so the drag
        // starts from the pose that is shown.
        target = rotated.localRotation;
        holding = true;
        if (InputManager.Instance.IsGamePad == false)
            CursorController.Instance.AddCurrentCursor(CursorType.Rotate);
        EventManager.TriggerEvent(EventName.OnObjectRotateInputStart);
    }

    private void ResetRotation()
    {
        if (UIManager.Instance.PanelEmpty == false)
            return;
        var antiqueTargetRotation = GameManager.Instance.SelectedAntique.antiqueTargetRotation;
        var parentRot = Quaternion.identity;

        if (rotated.parent != null)
            parentRot = rotated.parent.rotation;

        // target is local, so the stored world rotation is brought into the parent's space; with
        // no parent it is used unchanged.
        target = Quaternion.Inverse(parentRot) * antiqueTargetRotation;
    }
    
    private void OnRotateUpdate(Vector2 delta)
    {
        // The step is scaled by rotationSpeed and then capped at maxSpeed * deltaTime: with speed
        // 0.5, max 300 and a 60 fps frame, a (100, 0) delta gives 50 degrees, capped to 5.
        Vector3 moveBy = delta * rotationSpeed;

        float maxMove = maxSpeed * Time.deltaTime;
        
        if (moveBy.magnitude > maxMove)
            moveBy = moveBy.normalized * maxMove;
        
        if (dragging == false && moveBy.sqrMagnitude > 0.1f)
        {
            dragging = true;
            onMouseDragStart?.Invoke();
        }
        
        // Vertical motion becomes rotation about the camera's right axis and horizontal motion
        // about its up axis; the vector is moved to world space and then used as Euler angles for
        // the small clamped step.
        var updown = new Vector3(moveBy.y, -moveBy.x, 0);
        updown = camera.TransformDirection(updown);
        
        var parentRot = Quaternion.identity;

        if (rotated.parent != null)
            parentRot = rotated.parent.rotation;
        
        // target is lifted to world space, turned by the world-space step, then brought back into
        // the parent's local space.
        target = parentRot * target;

        target = Quaternion.Euler(updown) * target;
        
        target = Quaternion.Inverse(parentRot) * target;
        EventManager.TriggerEvent(EventName.OnObjectRotateInputHold);
    }

    private void OnRotateEnd()
    {
        // Also run on focus loss and from StopRotating, so it can run with no hold; it removes the
        // rotate cursor and raises the end event either way.
        CursorController.Instance.RemoveCurrentCursor(CursorType.Rotate);
        EventManager.TriggerEvent(EventName.OnObjectRotateInputEnd);
        dragging = false;
        holding = false;
    }
    
    private void UpdateRotateEvent(Quaternion current, Quaternion target)
    {
        // Start is raised once when the eased rotation is more than 0.01 from target, and end is
        // raised once it is back within that distance.
        if (isRotating == false && Vector3.Distance(current.eulerAngles, target.eulerAngles) > 0.01f)
        {
            EventManager.TriggerEvent(EventName.OnObjectRotateStart);
            onRotateStart?.Invoke();
            isRotating = true;
        } 
        else if (isRotating && Vector3.Distance(current.eulerAngles, target.eulerAngles) < 0.01f)
        {
            EventManager.TriggerEvent(EventName.OnObjectRotateEnd);
            isRotating = false;
            onRotateEnd?.Invoke();
        } 
    }

    private void UpdateTargetPos()
    {
        target = rotated.localRotation;
    }
    
    private void StopRotating(int pair)
    {
        // A dialogue start (pair 1) sets bit 2 and a pause on top (pair 3) sets bit 8, so rotation
        // resumes only after both continue events have cleared their bits.
        stopPairs |= 1 << pair;
        stopRotating = true;
        // A hold in progress is ended so its cursor and end event don't linger while blocked.
        if (holding)
            OnRotateEnd();
    }

    private void ContinueRotating(int pair)
    {
        stopPairs &= ~(1 << pair);
        // Repeated stop events of one pair set the same bit, so a single matching continue event
        // clears it.
        stopRotating = stopPairs != 0;
    }

    private void OnApplicationFocus(bool hasFocus)
    {
        if (hasFocus == false)
        {
            // Ends any hold when focus is lost, so a button released outside the window does not
            // leave holding set.
            OnRotateEnd();
        }
    }

    private void OnDestroy()
    {
        InputManager.Instance?.StopListen(KeyActionType.Rotate, OnRightMouseAction);
        EventManager.StopListening(EventName.OnResetAntiquePosition, ResetRotation);
        EventManager.StopListening(EventName.OnDialogueEnd, UpdateTargetPos);
        EventManager.StopListening(EventName.OnFinishClearAnimation, UpdateTargetPos);
        EventManager<Vector2>.StopListening(EventName.OnObjectRotateDelta, OnRotateUpdate);
        
        for (int i = 0; i < stopHandlers.Count; i++)
        {
            EventManager.StopListening(stopRotatingEvt[i], stopHandlers[i]);
            EventManager.StopListening(continueRotatingEvt[i], continueHandlers[i]);
        }
    }
}
