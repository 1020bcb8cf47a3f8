/*
 * Tool state in which the visual floats after the mouse at the camera-to-antique distance. Each
 * frame the depth is recomputed, the visual is lerped toward the mouse's world point, and it is
 * scaled by that depth relative to the depth captured in OnAwake. OnEnter subscribes to
 * CleanManager hover events, the tool's click, tool selection and zoom, and OnExit removes them.
 * Hovering the antique near the cursor switches to SurfaceMove. A click, or another tool being
 * selected, switches to Deselect.
 */
using UnityEngine;


public class MoveState : ToolState
{
    /// <summary>
    /// OnEnter and every OnUpdate replace this with the camera-to-antique distance.
    /// </summary>
    [SerializeField, Range(1f, 6.5f)] private float farClipZ = 4f;
    [SerializeField, Range(1f, 100f)] private float lerpValue;

    private new Camera camera;
    private float cameraDist;

    private CleanManager CleanManager => MonoSingleton<CleanManager>.Instance;
    private float curLerpValue;
    private float compensation = 1.4f;

    public override void OnAwake()
    {
        base.OnAwake();

        camera = Camera.main;
        // Reference depth for scaling: the visual's starting distance from the camera.
        cameraDist = Vector3.Distance(Parent.ToolVisualTrn.position, camera.transform.position);
    }

    public override void OnEnter()
    {
        base.OnEnter();

        CleanManager.OnMouseEnterObject += ChangeToSurfaceMove;
        CleanManager.OnMouseOverlappedObject += ChangeToSurfaceMove;

        Parent.Event.StartListening((int)ToolEvent.Clicked, OnDeselected);

        EventManager<ToolBase>.StartListening(EventName.OnToolSelected, OnToolChanged);

        Parent.Paint.SetCursorVisible(false);

        Parent.ToolVisualTrn.gameObject.SetActive(true);

        curLerpValue = lerpValue;

        farClipZ = Vector3.Distance(camera.transform.position, MonoSingleton<GameManager>.Instance.CurrentAntique.transform.position);

        EventManager.StartListening(EventName.OnZoomStart, OnZoomStart);
        EventManager.StartListening(EventName.OnZoomEnd, OnZoomEnd);
    }

    public override void OnExit()
    {
        base.OnExit();

        if (CleanManager)
        {
            CleanManager.OnMouseEnterObject -= ChangeToSurfaceMove;
            CleanManager.OnMouseOverlappedObject -= ChangeToSurfaceMove;
        }

        if (Parent)
        {
            Parent.Event.StopListening((int)ToolEvent.Clicked, OnDeselected);
        }

        EventManager<ToolBase>.StopListening(EventName.OnToolSelected, OnToolChanged);

        EventManager.StopListening(EventName.OnZoomStart, OnZoomStart);
        EventManager.StopListening(EventName.OnZoomEnd, OnZoomEnd);
    }

    public override void OnUpdate()
    {
        base.OnUpdate();

        farClipZ = Vector3.Distance(camera.transform.position, MonoSingleton<GameManager>.Instance.CurrentAntique.transform.position);

        FollowMousePoint();
    }

    private void FollowMousePoint()
    {
        // The lerp factor scales with frame time, and Vector3.Lerp clamps it to 1, so the value
        // 999 set during zoom makes the visual reach its target almost immediately. Example:
        // lerpValue 20 at 60 fps moves the visual a third of the remaining way each frame.
        var pos = Vector3.Lerp(Parent.ToolVisualTrn.position, GetDestination(), curLerpValue * Time.deltaTime);

        // Example: with cameraDist 4 and the antique 6 away, the scale is 6 / 4 × 1.4 = 2.1.
        Parent.ToolVisualTrn.localScale = Vector3.one * (farClipZ / cameraDist) * compensation;

        Parent.ToolVisualTrn.position = pos;
    }

    private Vector3 GetDestination()
    {
        var point = MonoSingleton<InputManager>.Instance.MousePosition;

        point.z = farClipZ;

        return camera.ScreenToWorldPoint(point);
    }

    private void OnToolChanged(ToolBase tool)
    {
        if (tool != Parent)
        {
            Parent.FSM.ChangeState((int)ToolStateType.Deselect);
        }
    }

    private void ChangeToSurfaceMove(RaycastHit hitInfo)
    {
        // Switches only once the visual is within 1 world unit of the mouse's target point.
        // Otherwise the hover is ignored, and a later overlap event tries again.
        if (Vector3.Distance(Parent.ToolVisualTrn.position, GetDestination()) < 1f)
        {
            Parent.FSM.ChangeState((int)ToolStateType.SurfaceMove);
        }
    }

    private void OnDeselected()
    {
        Parent.FSM.ChangeState((int)ToolStateType.Deselect);

        EventManager.TriggerEvent(EventName.OnToolDeselected);
    }

    private void OnZoomStart() => curLerpValue = 999f;
    private void OnZoomEnd() => curLerpValue = lerpValue;

    /// <summary>
    /// Also removes the selection listener on destruction, for the case where the object is
    /// destroyed while this subscription is still registered.
    /// </summary>
    private void OnDestroy()
    {
        EventManager<ToolBase>.StopListening(EventName.OnToolSelected, OnToolChanged);
    }
}
