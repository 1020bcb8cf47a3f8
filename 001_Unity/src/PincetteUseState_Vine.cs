/*
 * Tweezers state for pulling a vine. On entry it takes the VinePoint from the state machine, hides
 * the cursor, shrinks and turns the tool visual, and listens for the left mouse button. Each
 * update pins the tool to the vine point and advances a 0-to-1 progress value whenever the mouse
 * moves, passing it to the vine. The state returns to Idle when the button is released or the vine
 * reports it has finished detaching. OnExit undoes the entry changes.
 */
using UnityEngine;

public class PincetteUseState_Vine : ToolState
{
    private Vector3 localScale = Vector3.zero;

    [SerializeField]
    private float speed = 1;
    private VinePoint vinePoint;
    private float farClipZ;
    private Camera mainCam;
    private PincetteRotation pincetteRotation;
    private Vector2 standardAxis;
    private Vector3 prevMousePoint;
    [SerializeField]
    private float progress;
    [SerializeField]
    private float limitAngle;

    public override void OnAwake()
    {
        base.OnAwake();
        this.mainCam = Camera.main;
        this.pincetteRotation = Parent.GetComponent<PincetteRotation>();
    }

    public override void OnEnter()
    {
        base.OnEnter();
        Parent.ToolVisualTrn.gameObject.SetActive(true);
        // Must be placed under "VinePoint" before this state is entered, or entry logs an error
        // and stops part way.
        this.vinePoint = Parent.FSM.GetObject("VinePoint") as VinePoint;
        MonoSingleton<InputManager>.Instance.StartListen(KeyCode.Mouse0, this.UseTool);
        Cursor.visible = false;
        if (this.vinePoint == null)
        {
            Debug.LogError("NULL Reference");
            return;
        }

        var direction = mainCam.transform.position - this.vinePoint.transform.position;
        this.farClipZ = Vector3.Distance(this.vinePoint.transform.position, this.mainCam.transform.position);
        Parent.ToolVisualTrn.position = this.vinePoint.transform.position + this.vinePoint.transform.right * 0.1f;
        // The final depth is the camera's distance to a point 0.2 units from the vine point toward
        // the camera; GetDestination uses it.
        this.farClipZ = Vector3.Distance(this.vinePoint.transform.position + direction.normalized * 0.2f, this.mainCam.transform.position);

        this.localScale = transform.localScale;
        pincetteRotation.Rotate(0.1f);
        // The scale is reduced by 30% here; OnExit restores the value saved a line earlier.
        Parent.ToolVisualTrn.localScale *= 0.7f;
        this.prevMousePoint = MonoSingleton<InputManager>.Instance.MousePosition;
        // Removed again in OnExit, so a vine finishing later does not switch a state that is no
        // longer active.
        this.vinePoint.Vine.OnDetachFinish += ChangeState;
    }

    private void ChangeState()
    {
        this.Parent.FSM.ChangeState(PincetteStateEnum.Idle);
    }

    public override void OnUpdate()
    {
        base.OnUpdate();
        LoadStandardAxis();
        FollowMousePoint();
        CalculateAnimationFrame();
        // Stored last, so the next frame's motion is measured from this frame's mouse position.
        this.prevMousePoint = MonoSingleton<InputManager>.Instance.MousePosition;
    }

    public override void OnExit()
    {
        base.OnExit();
        Parent.ToolVisualTrn.localScale = this.localScale;
        Cursor.visible = true;
        progress = 0;
        pincetteRotation.ResetRotation();
        MonoSingleton<InputManager>.Instance.StopListen(KeyCode.Mouse0, this.UseTool);
        if (this.vinePoint != null)
        {
            this.vinePoint.Vine.OnDetachFinish -= ChangeState;
        }
    }

    private void UseTool(InputState state)
    {
        if (state == InputState.Up)
        {
            this.Parent.FSM.ChangeState(PincetteStateEnum.Idle);
        }
    }

    private void FollowMousePoint()
    {
        Parent.ToolVisualTrn.position = vinePoint.transform.position;
    }

    private void CalculateAnimationFrame()
    {
        var dir = (Vector2)(MonoSingleton<InputManager>.Instance.MousePosition - prevMousePoint);

        // Unity returns an angle of 0 for a zero vector, so a still mouse adds no progress; any
        // other direction does, except one exactly along the vine axis.
        if (Vector2.Angle(standardAxis, dir) == 0)
        {
            return;
        }

        // At speed 1 and 60 fps each moving frame adds about 0.017, so about a second of motion
        // completes the pull.
        this.progress += this.speed * Time.deltaTime;
        this.progress = Mathf.Clamp01(this.progress);
        vinePoint.SetProgress(this.progress);
    }

    private void LoadStandardAxis()
    {
        standardAxis = vinePoint.Vine.VineInputDir;
    }

    private Vector3 GetDestination()
    {
        var targetPosition = MonoSingleton<InputManager>.Instance.MousePosition;
        targetPosition.z = farClipZ;
        return mainCam.ScreenToWorldPoint(targetPosition);
    }
}
