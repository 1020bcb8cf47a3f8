/*
 * Surface state for the pincette tool. The 3D visual is hidden and a pincette cursor is shown.
 * Every frame a ray from the mouse against barnacleLayer selects the barnacle under it and
 * deselects the previous one. On a press, a ray is also checked for a collider tagged Vine. A
 * selected barnacle goes to GamePlay, stored in the FSM under "Barnacle"; otherwise a vine point
 * goes to Scissors under "VinePoint", with the hit position stored under "HitPoint". Leaving the
 * surface returns to Move, and OnExit places the visual under the mouse and deselects any
 * barnacle.
 */
using UnityEngine;

public class SurfaceState_Pincette : ToolState
{
    [SerializeField] private LayerMask barnacleLayer;

    private bool isRotating;
    private Barnacle curBarnacle;
    private VinePoint vinePoint;

    private Camera mainCam;

    public override void OnAwake()
    {
        base.OnAwake();

        mainCam = Camera.main;
    }

    public override void OnEnter()
    {
        base.OnEnter();

        Parent.ToolVisualTrn.gameObject.SetActive(false);

        // Listens to the raw left mouse button rather than a mapped key action.
        MonoSingleton<InputManager>.Instance.StartListen(KeyCode.Mouse0, UseTool);

        MonoSingleton<CleanManager>.Instance.OnMouseExitObject += ChangeToMove;

        EventManager.StartListening(EventName.OnObjectRotateInputHold, RotateStart);
        EventManager.StartListening(EventName.OnObjectRotateInputEnd, RotateEnd);

        MonoSingleton_Destroy<CursorController>.Instance.AddCurrentCursor(CursorType.Tool_Pincette);

        Parent.SetToolScale();
    }

    public override void OnUpdate()
    {
        base.OnUpdate();

        RaycastOnBarnacle();
    }

    private Vector3 GetDestination()
    {
        var point = MonoSingleton<InputManager>.Instance.MousePosition;

        // Uses a fixed depth of 1.5 units in front of the camera, not the antique distance used by
        // the move states.
        point.z = 1.5f;

        return Camera.main.ScreenToWorldPoint(point);
    }

    public override void OnExit()
    {
        base.OnExit();

        MonoSingleton<InputManager>.Instance.StopListen(KeyCode.Mouse0, UseTool);
        MonoSingleton<CleanManager>.Instance.OnMouseExitObject -= ChangeToMove;

        EventManager.StopListening(EventName.OnObjectRotateInputHold, RotateStart);
        EventManager.StopListening(EventName.OnObjectRotateInputEnd, RotateEnd);
        
        // Places the hidden visual under the mouse, so the next state starts from the cursor's
        // position.
        Parent.ToolVisualTrn.position = GetDestination();

        if (curBarnacle)
            curBarnacle.Deselect();

        curBarnacle = null;
        vinePoint = null;

        MonoSingleton_Destroy<CursorController>.Instance.RemoveCurrentCursor(CursorType.Tool_Pincette);

        isRotating = false;
    }

    private void UseTool(InputState inputState)
    {
        if (isRotating) return;

        if (inputState == InputState.Down)
        {
            RaycastOnVine();

            // The barnacle chosen by the per-frame hover raycast takes priority over a vine hit
            // from this press.
            if (curBarnacle)
            {
                Parent.FSM.SetObject("Barnacle", curBarnacle);
                Parent.FSM.ChangeState((int)ToolStateType.GamePlay);
            }
            else if (vinePoint)
            {
                Parent.FSM.SetObject("VinePoint", vinePoint);
                Parent.FSM.ChangeState((int)ToolStateType.Scissors);
            }
        }
    }

    private void ChangeToMove(RaycastHit hitInfo)
    {
        Parent.FSM.ChangeState((int)ToolStateType.Move);
    }

    private void RotateStart() => isRotating = true;

    private void RotateEnd() => isRotating = false;

    private void RaycastOnBarnacle()
    {
        if (Physics.Raycast(mainCam.ScreenPointToRay(
            MonoSingleton<InputManager>.Instance.MousePosition), 
            out RaycastHit hit, 100f, barnacleLayer))
        {
            // Still over the same barnacle: keep it selected without calling Select again.
            if (curBarnacle != null && hit.collider.gameObject == curBarnacle.gameObject) { return; }

            curBarnacle?.Deselect();
            curBarnacle = null;

            // If the hit has no Barnacle, the old one stays deselected and curBarnacle is
            // cleared.
            if (!hit.collider.TryGetComponent<Barnacle>(out var barnacle)) { return; }

            // Disabled barnacles are not selected.
            if (barnacle.Disabled) { return; }

            curBarnacle = barnacle;

            curBarnacle?.Select();

        }
        else
        {
            curBarnacle?.Deselect();
            // The ray missed, so any selection is dropped.
            curBarnacle = null;
        }
    }

    private void RaycastOnVine()
    {
        if (Physics.Raycast(mainCam.ScreenPointToRay(
            MonoSingleton<InputManager>.Instance.MousePosition),
            out RaycastHit hit, 100f, barnacleLayer))
        {
            // Vines are tested with the barnacle layer mask, so a vine collider is found only when
            // it is on one of those layers.
            if(hit.collider.CompareTag("Vine"))
            {
                // HitPoint is stored even when the tagged collider has no VinePoint, in which case
                // vinePoint becomes null and no state change follows.
                Parent.FSM.SetObject("HitPoint", hit.point);
                vinePoint = hit.collider.GetComponent<VinePoint>();
            }
        }
    }
}
