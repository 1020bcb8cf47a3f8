/*
 * Shared state for tools that fill a surface. Entering it subscribes to input, cleaning-manager
 * hover events, tool selection and cursor-movement events, then starts painting; exiting removes
 * those subscriptions and ends painting. While the cursor is over an object, Painting moves the
 * shader cursor and paints at the hit, throttled by a timer that OnUpdate advances. Off the
 * object, the tool visual trails the mouse at a stored camera distance. A clean-key release, a
 * rotate input or lost focus sends the tool to Idle, and selecting another tool sends it to
 * Unselected.
 */
using Antique.Utils.Extensions;
using DG.Tweening;
using UnityEngine;
using UnityEngine.Events;

public class BaseFillState : ToolState
{
    /// <summary>
    /// When true, Painting still moves the shader cursor over a barnacle but skips painting while
    /// the tool overlaps one.
    /// </summary>
    [SerializeField] private bool avoidBarnacle = true;
    private CursorMoveDetector cursorMoveDetector;
    
    [SerializeField] private UnityEvent onMouseMoveStart;
    [SerializeField] private UnityEvent onMouseMoveEnd;
    protected bool mouseMove = false;
    
    /// <summary>
    /// Subclasses switch these off to change base behaviour: interactable gates every hover
    /// handler, paintable only the base paint call, considerMoveState whether the timer waits for
    /// tool movement, and followCursorPosition the cursor-follow setup.
    /// </summary>
    protected bool interactable = true;
    protected bool paintable = true;
    protected bool considerMoveState = true;
    protected bool followCursorPosition = true;
    protected bool resetMaxSpeed = true;
    protected Paint Paint => Parent.Paint;
    [SerializeField] protected FillType fillType;

    /// <summary>
    /// Seconds gathered by OnUpdate since the last paint, checked against the brush's time limit in
    /// Painting.
    /// </summary>
    private float distanceCheckTimer = 0f;
    /// <summary>
    /// Clean-key releases counted in the current visit, used by toggle mode in MouseKeyInput.
    /// </summary>
    private int upCount;

    protected Camera cam;
    private void Start()
    {
        cursorMoveDetector = Parent.GetOrAddComponent<CursorMoveDetector>();
        onMouseMoveStart.AddListener(() => mouseMove = true);
        onMouseMoveEnd.AddListener(() => mouseMove = false);
        cam = Camera.main;
        
        // Called last, so subclasses can rely on the camera and the move detector being set.
        OnChildStart();
    }

    public override void OnEnter()
    {
        base.OnEnter();
        Parent.Event.TriggerEvent(EventName.OnToolSelected);
        
        if (followCursorPosition)
        {
            Parent.SetCursorFollow();
            Parent.ToolVisualTrn.localPosition = Vector3.zero;
            Parent.SetToolScale();
        }

        Parent.Event.StartListening(EventName.OnToolDeselected, Deselected);
        CursorController.Instance.AddCurrentCursor(CursorType.Dot);
        
        InputManager.Instance.StartListen(KeyActionType.Clean, MouseKeyInput);
        CleanManager.Instance.OnMouseOverlappedObject += Painting;
        CleanManager.Instance.OnMouseNotOverlappedObject += FollowMouse;
        CleanManager.Instance.SetMaxSpeed(Parent.MaxSpeed);
        CleanManager.Instance.UpdateMousePoint();
        EventManager.StartListening(EventName.OnObjectRotateInputStart, StopPainting);
        EventManager.TriggerEvent(EventName.OnToolUseStart);
        EventManager<ToolBase>.StartListening(EventName.OnToolSelected, OnToolChanged);

        cursorMoveDetector.OnCursorMoveStart += onMouseMoveStart.Invoke;
        cursorMoveDetector.OnCursorMoveEnd += onMouseMoveEnd.Invoke;

        CleanManager.Instance.OnMouseExitObject += CalculateDistanceFromCamera;
        CleanManager.Instance.OnMouseEnterObject += SetFollowCursor;
        cursorMoveDetector.ResetDetect();
        Paint.StartPaint();
        distanceCheckTimer = 0f;
        upCount = 0;
        OnChildEnter();
    }

    public override void OnExit()
    {
        base.OnExit();
        CursorController.Instance?.RemoveCurrentCursor(CursorType.Dot);
        EventManager.TriggerEvent(EventName.OnToolUseFinish);
        InputManager.Instance?.StopListen(KeyActionType.Clean, MouseKeyInput);
        CleanManager.Instance.OnMouseOverlappedObject -= Painting;
        CleanManager.Instance.OnMouseNotOverlappedObject -= FollowMouse;
        CleanManager.Instance.OnMouseExitObject -= CalculateDistanceFromCamera;
        CleanManager.Instance.OnMouseEnterObject -= SetFollowCursor;
        EventManager.StopListening(EventName.OnObjectRotateInputStart, StopPainting);
        EventManager<ToolBase>.StopListening(EventName.OnToolSelected, OnToolChanged);
        CleanManager.Instance?.ResetMaxSpeed();
        
        cursorMoveDetector.OnCursorMoveStart -= onMouseMoveStart.Invoke;
        cursorMoveDetector.OnCursorMoveEnd -= onMouseMoveEnd.Invoke;
        
        InputManager.Instance?.VibrateStop();

        if (followCursorPosition)
        {
            Parent.UndoCursorFollow();
            Parent.BarnacleDetector.SetFirstPosAndRot();
            Parent.ToolVisualTrn.localScale = Vector3.one;
        }

        Paint.EndPaint();
        OnChildExit();
        Parent.Event.StopListening(EventName.OnToolDeselected, Deselected);
    }

    
    public override void OnUpdate()
    {
        base.OnUpdate();
        Paint.EnableAutoVFX(Parent.PerfectionChange);

        // The paint timer advances only while the tool moves, unless considerMoveState is off, in
        // which case it advances every frame.
        if (Parent.ToolMove && considerMoveState)
            distanceCheckTimer += Time.deltaTime;
        else if(!considerMoveState)
            distanceCheckTimer += Time.deltaTime;

        OnChildUpdate();
    }

    private void MouseKeyInput(InputState state)
    {
        if (Parent.FSM.CurStateIndex != StateNumber) return;
        if (state == InputState.Up)
        {
            // In toggle mode the first release in a visit is skipped: with upCount at 0 it only
            // raises the count to 1, and the next release returns to Idle. Without toggle mode
            // every release does.
            if (SaveSystem.CurSaveData.OptionData.CleanModeToggle)
            {
                if (upCount > 0)
                {
                    StopPainting();
                }
            }
            else
            {
                StopPainting();
            }
            upCount++;
        }
    }
    
    private void Painting(RaycastHit hitInfo)
    {
        if (!interactable) return;
        Paint.ShaderCtrl.UpdateCursor(hitInfo.point, hitInfo.normal, Parent.BarnacleDetector.transform);
        if(avoidBarnacle && Parent.OverlapBarnacle) return;
        
        Paint.UpdateLastPos(hitInfo, false);
        // Eases the visual back toward its local origin by ten times the frame time each call.
        if (followCursorPosition)
            Parent.ToolVisualTrn.localPosition = Vector3.Lerp(Parent.ToolVisualTrn.localPosition, Vector3.zero, Time.deltaTime * 10f);
        
        if (!Parent.ToolMove && considerMoveState) return;

        // Throttle: with a limit of 0.05 s and frames of about 0.0167 s, the timer reaches the
        // limit on the third counted frame, so paint lands about every third frame.
        if (distanceCheckTimer < Parent.BrushData.paintingTimeLimit) return;
        distanceCheckTimer = 0f;
        
        if (paintable)
            Paint.PaintOnMouseHit(hitInfo);
        // The subclass hook runs whenever the throttle passes, even with paintable off.
        OnPainting(hitInfo);
    }

    private float dist;
    private void FollowMouse()
    {
        if(!interactable) return;
        Vector3 newPos = InputManager.Instance.MousePosition;
        // The distance stored when the cursor left the object is used as screen depth, keeping the
        // visual near the depth it had then.
        newPos.z = dist;
        Vector3 wPos = cam.ScreenToWorldPoint(newPos);
        Parent.ToolVisualTrn.position = Vector3.Lerp(Parent.ToolVisualTrn.position, wPos, Time.deltaTime * 20f);
    }

    private void CalculateDistanceFromCamera(RaycastHit hitInfo)
    {
        if (!interactable) return;
        dist = Vector3.Distance(Parent.ToolVisualTrn.position, Camera.main.transform.position);
        Parent.UndoCursorFollow();
        if(resetMaxSpeed)
            CleanManager.Instance?.ResetMaxSpeed();
    }

    private void StopPainting()
    {
        Parent.FSM.ChangeState(ToolStateName.Idle);
    }

    private void SetFollowCursor(RaycastHit hitInfo)
    {
        if (!interactable || !followCursorPosition) return;
        // The world position is saved before SetCursorFollow and restored after it, so the visual
        // keeps the position it had before the call.
        Vector3 prevPos = Parent.ToolVisualTrn.position;
        Paint.UpdateLastPos(hitInfo, false);
        Parent.SetCursorFollow();
        Parent.ToolVisualTrn.position = prevPos;
        Parent.SetToolScale();
        CleanManager.Instance.SetMaxSpeed(Parent.MaxSpeed);
        CleanManager.Instance.UpdateMousePoint();
    }
    
    private void OnApplicationFocus(bool hasFocus)
    {
        if (Parent.FSM.CurStateIndex == (int)State && !hasFocus)
        {
            StopPainting();
        }
    }

    private void OnToolChanged(ToolBase tool)
    {
        if (tool != Parent)
        {
            Parent.FSM.ChangeState(ToolStateName.Unselected);
        }
    }

    private void Deselected()
    {
        EventManager.TriggerEvent(EventName.OnToolDeselected);
        Parent.FSM.ChangeState(ToolStateName.Unselected);
    }

    /// <summary>
    /// Empty hooks for subclasses: OnChildStart ends Start, OnChildEnter ends OnEnter, OnChildExit
    /// runs after painting ends, and OnChildUpdate follows the timer step.
    /// </summary>
    protected virtual void OnChildStart()
    {
        
    }

    protected virtual void OnChildEnter()
    {
        
    }

    protected virtual void OnChildExit()
    {
        
    }

    protected virtual void OnChildUpdate()
    {
        
    }

    protected virtual void OnPainting(RaycastHit hitInfo)
    {
    }
}
