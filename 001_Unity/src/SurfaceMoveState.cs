/*
 * Tool state that is active while the cursor is over the antique's surface. On entry it loads this
 * tool's brush into the painter, shows a dot cursor, and subscribes to Clean input, CleanManager
 * overlap and exit, object rotation input, tool selection and optionally barnacle contact. OnExit
 * removes the same handlers, undoes cursor following and clears the rotating flag. The first
 * overlap attaches the visual to the cursor, and every overlap passes the hit to the painter.
 * Pressing Clean starts ShineVFX, leaving the surface goes to DirectMove, and another tool's
 * selection goes to Deselect.
 */
using UnityEngine;
using UnityEngine.Events;

public class SurfaceMoveState : ToolState
{
    /// <summary>
    /// When true, holding Clean also starts ShineVFX, not only the initial press.
    /// </summary>
    [SerializeField] private bool holdUse = true;

    /// <summary>
    /// When true, use is refused while the tool overlaps a barnacle, and barnacle enter and exit
    /// are relayed to the events below.
    /// </summary>
    [SerializeField] private bool blockBarnacle = true;

    [SerializeField] private UnityEvent onBarnacleHitStart;
    [SerializeField] private UnityEvent onBarnacleHitEnd;

    private bool isRotating;
    private bool follow;

    public override void OnAwake()
    {
        base.OnAwake();
    }

    public override void OnEnter()
    {
        base.OnEnter();

        MonoSingleton_Destroy<CursorController>.Instance.AddCurrentCursor(CursorType.Dot);

        Parent.Paint.ChangeBrush(Parent.BrushData);

        Parent.Paint.SetCursorVisible(false);

        // Reset so the first overlap after entering attaches the visual to the cursor again.
        follow = false;

        MonoSingleton<InputManager>.Instance.StartListen(KeyActionType.Clean, UseTool);

        MonoSingleton<CleanManager>.Instance.OnMouseOverlappedObject += UpdateCursor;
        MonoSingleton<CleanManager>.Instance.OnMouseExitObject += ChangeToMove;


        EventManager.StartListening(EventName.OnObjectRotateInputHold, RotateStart);
        EventManager.StartListening(EventName.OnObjectRotateInputEnd, RotateEnd);

        EventManager<ToolBase>.StartListening(EventName.OnToolSelected, OnToolChanged);

        if (blockBarnacle && Parent.BarnacleDetector != null)
        {
            Parent.BarnacleDetector.OnFirstBarnacleEnter += BarnacleEnter;
            Parent.BarnacleDetector.OnLastBarnacleExit += BarnacleExit;
        }

    }

    public override void OnExit()
    {
        base.OnExit();       

        MonoSingleton_Destroy<CursorController>.Instance.RemoveCurrentCursor(CursorType.Dot);

        MonoSingleton<InputManager>.Instance.StopListen(KeyActionType.Clean, UseTool);

        MonoSingleton<CleanManager>.Instance.OnMouseOverlappedObject -= UpdateCursor;
        MonoSingleton<CleanManager>.Instance.OnMouseExitObject -= ChangeToMove;

        EventManager.StopListening(EventName.OnObjectRotateInputHold, RotateStart);
        EventManager.StopListening(EventName.OnObjectRotateInputEnd, RotateEnd);

        EventManager<ToolBase>.StopListening(EventName.OnToolSelected, OnToolChanged);

        if (blockBarnacle && Parent.BarnacleDetector != null)
        {
            Parent.BarnacleDetector.OnFirstBarnacleEnter -= BarnacleEnter;
            Parent.BarnacleDetector.OnLastBarnacleExit -= BarnacleExit;
        }

        Parent.UndoCursorFollow();

        isRotating = false;
    }

    private void UpdateCursor(RaycastHit hitInfo)
    {
        if (!follow)
        {
            Parent.SetCursorFollow();
            Parent.SetToolScale();
            // Zeroes the local offset, so the visual sits exactly on the cursor it now follows.
            Parent.ToolVisualTrn.localPosition = Vector3.zero;
            follow = true;
        }

        Parent.Paint.UpdateLastPos(hitInfo, false);
    }

    private void UseTool(InputState inputState)
    {
        if (isRotating) return;
        // Checks the FSM's current index, so this handler does nothing once another state is
        // current.
        if (Parent.FSM.CurStateIndex != (int)ToolStateType.SurfaceMove) return;

        if (inputState == InputState.Down || (holdUse && inputState == InputState.Hold))
        {
            // Example: with holdUse and blockBarnacle both true, holding Clean while overlapping a
            // barnacle does nothing until the overlap ends.
            if (blockBarnacle && Parent.OverlapBarnacle) return;

            Parent.FSM.ChangeState((int)ToolStateType.ShineVFX);
        }
    }
    private void BarnacleEnter(Collision c) => onBarnacleHitStart?.Invoke();
    private void BarnacleExit(Collision c) => onBarnacleHitEnd.Invoke();
    private void ChangeToMove(RaycastHit hitInfo)
    {
        // Leaving the surface goes through DirectMove, which moves the visual back to the
        // antique's depth before Move resumes following.
        Parent.FSM.ChangeState((int)ToolStateType.DirectMove);
    }
    private void RotateStart() => isRotating = true;

    private void RotateEnd() => isRotating = false;

    private void OnToolChanged(ToolBase tool)
    {
        if (tool != Parent)
        {
            Parent.FSM.ChangeState((int)ToolStateType.Deselect);
        }
    }

    private void OnDestroy()
    {
        EventManager<ToolBase>.StopListening(EventName.OnToolSelected, OnToolChanged);
        // Uses a null-conditional call, so teardown does not fail when no input manager instance
        // is available.
        MonoSingleton<InputManager>.Instance?.StopListen(KeyActionType.Clean, UseTool);
    }
}
