/*
 * Acts as the aiming state of the air blow tool. Each frame the tool visual eases toward the
 * mouse, placed at a depth equal to the camera's distance to the current antique plus
 * zClipCompensation. The rotated transform also eases toward the angle last reported by
 * OnToolRotated. OnEnter subscribes to CleanManager hover events, Clean input, zoom and selection
 * events, and OnExit removes those subscriptions again. Clean input that starts or is held
 * switches to AirBlowUse, while selecting another tool or reselecting this one switches to
 * UnSelect.
 */
using UnityEngine;
using UnityEngine.SceneManagement;

public class AirBlowMoveState : ToolState
{
    private Camera camera;
    /// <summary>
    /// Depth passed to ScreenToWorldPoint; it is recomputed every update so the tool stays at the
    /// antique's distance while the camera moves.
    /// </summary>
    private float farClipZ;
    /// <summary>
    /// Follow speed used as the lerp factor curLerpValue * deltaTime; for example, 10 at 60 fps
    /// closes about 0.17 of the remaining gap each frame.
    /// </summary>
    [SerializeField, Range(1f, 100f)] private float lerpValue;
    /// <summary>
    /// Set to 999 during a zoom, which pushes the lerp factor above 1 so that the visual snaps to
    /// the destination.
    /// </summary>
    private float curLerpValue;
    /// <summary>
    /// Tracks whether this state has added the dot cursor, so it is added and removed only once per
    /// hover.
    /// </summary>
    bool isEntered;

    [SerializeField] float rotSpeed = 20f;
    [SerializeField] Transform rotated;
    [SerializeField] Quaternion targetLocalRot;
    float curAngle;

    private CleanManager CleanManager => MonoSingleton<CleanManager>.Instance;

    [SerializeField] private float zClipCompensation = 1f;

    public override void OnAwake()
    {
        base.OnAwake();
        camera = Camera.main;
        // Subscribed in OnAwake rather than OnEnter, so the angle is tracked while other states
        // are active; the subscription is removed in OnDestroy.
        EventManager<float>.StartListening(EventName.OnToolRotated, OnAngleChanged);
    }

    public override void OnEnter()
    {
        base.OnEnter();
        CleanManager.OnMouseEnterObject += OnMouseEntered;
        // Overlap events share the enter handler, and the isEntered guard makes repeated calls do
        // nothing.
        CleanManager.OnMouseOverlappedObject += OnMouseEntered;
        CleanManager.OnMouseExitObject += OnMouseExited;
        MonoSingleton<InputManager>.Instance.StartListen(KeyActionType.Clean, UseTool);
        EventManager.StartListening(EventName.OnZoomStart, OnZoomStart);
        EventManager.StartListening(EventName.OnZoomEnd, OnZoomEnd);
        EventManager<ToolBase>.StartListening(EventName.OnToolSelected, OnToolChanged);
        // While this state is active, another OnSelected event for the same tool is treated as a
        // deselect.
        Parent.Event.StartListening(ToolEvents.OnSelected, OnDeselected);
        Parent.Paint.SetCursorVisible(false);
        Parent.ToolVisualTrn.gameObject.SetActive(true);
        // Resets the follow speed in case the previous exit happened mid-zoom while it was still
        // 999.
        curLerpValue = lerpValue;
        farClipZ = Vector3.Distance(camera.transform.position,
            MonoSingleton<GameManager>.Instance.CurrentAntique.transform.position) + zClipCompensation;
    }

    void UseTool(InputState state)
    {
        // Only the Start and Hold input states begin blowing; any other state is ignored.
        if (state == InputState.Start || state == InputState.Hold)
            Parent.FSM.ChangeState(ToolStateName.AirBlowUse);
    }

    public override void OnExit()
    {
        base.OnExit();
        // Unity's implicit bool check skips unsubscribing when the manager has been destroyed.
        if (CleanManager)
        {
            CleanManager.OnMouseExitObject -= OnMouseExited;
            CleanManager.OnMouseOverlappedObject -= OnMouseEntered;
            CleanManager.OnMouseEnterObject -= OnMouseEntered;
        }

        if (Parent)
        {
            Parent.ToolVisualTrn.localScale = Vector3.one;
            Parent.Event.StopListening(ToolEvents.OnSelected, OnDeselected);
        }

        EventManager<ToolBase>.StopListening(EventName.OnToolSelected, OnToolChanged);
        MonoSingleton<InputManager>.Instance?.StopListen(KeyActionType.Clean, UseTool);
        EventManager.StopListening(EventName.OnZoomStart, OnZoomStart);
        EventManager.StopListening(EventName.OnZoomEnd, OnZoomEnd);
        // Removes the dot cursor and clears isEntered so the next entry starts without a hover.
        MonoSingleton_Destroy<CursorController>.Instance.RemoveCurrentCursor(CursorType.Dot);
        isEntered = false;
    }

    public override void OnUpdate()
    {
        base.OnUpdate();
        farClipZ = Vector3.Distance(camera.transform.position,
            MonoSingleton<GameManager>.Instance.CurrentAntique.transform.position) + zClipCompensation;

        var rot = Quaternion.Euler(0, 0, curAngle);
        // Eases toward targetLocalRot with the Z angle applied; with rotSpeed 20 at 60 fps, about
        // a third of the remaining rotation is covered each frame.
        rotated.rotation = Quaternion.Lerp(rotated.rotation, targetLocalRot * rot, Time.deltaTime * rotSpeed);

        FollowMousePoint();
    }

    void FollowMousePoint()
    {
        var dest = Vector3.Lerp(Parent.ToolVisualTrn.position, GetDestination(), curLerpValue * Time.deltaTime);
        Parent.ToolVisualTrn.position = dest;
    }

    Vector3 GetDestination()
    {
        var scrPos = MonoSingleton<InputManager>.Instance.MousePosition;
        // ScreenToWorldPoint reads z as the distance from the camera in world units.
        scrPos.z = farClipZ;
        return camera.ScreenToWorldPoint(scrPos);
    }

    private void OnToolChanged(ToolBase tool)
    {
        // Selecting any other tool drops this one back to UnSelect.
        if (tool != Parent)
            Parent.FSM.ChangeState(ToolStateName.UnSelect);
    }

    private void OnMouseEntered(RaycastHit hitInfo)
    {
        if (isEntered) return;
        isEntered = true;
        MonoSingleton_Destroy<CursorController>.Instance.AddCurrentCursor(CursorType.Dot);
    }

    private void OnMouseExited(RaycastHit hitInfo)
    {
        if (!isEntered) return;
        isEntered = false;
        MonoSingleton_Destroy<CursorController>.Instance.RemoveCurrentCursor(CursorType.Dot);
    }

    void OnDeselected()
    {
        Parent.FSM.ChangeState(ToolStateName.UnSelect);
        EventManager.TriggerEvent(EventName.OnToolDeselected);
    }

    void OnZoomStart()
    {
        curLerpValue = 999;
    }

    void OnZoomEnd()
    {
        curLerpValue = lerpValue;
    }

    void OnAngleChanged(float angle)
    {
        curAngle = angle;
    }

    private void OnDestroy()
    {
        EventManager<ToolBase>.StopListening(EventName.OnToolSelected, OnToolChanged);
        EventManager<float>.StopListening(EventName.OnToolRotated, OnAngleChanged);
    }
}
