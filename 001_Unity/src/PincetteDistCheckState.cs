/*
 * Runs the pincette pull on a barnacle. The tool follows the mouse at a fixed depth, and the
 * barnacle shared through the FSM under the "Barnacle" key is turned to match it and has its bone
 * moved along. The pixel distance from the mouse position on entry is compared against a
 * threshold. That threshold is picked once, from how long the drag has kept its direction. Passing
 * it moves to LeftClick, while releasing the button earlier puts the barnacle back and returns to
 * Drag or UnSelected. Object rotation is blocked and the cursor hidden for the whole state.
 */
using UnityEngine;
using UnityEngine.UI;

public class PincetteDistCheckState : ToolState
{
    [SerializeField] private Vector2 minMaxDistance;
    [SerializeField] private float curDistance;
    [SerializeField] private float curTargetDistance = 1;

    private float dragTimer = 0;
    private int curShowCnt = 0;
    /// <summary>
    /// The arrow indicator is shown on each entry until curShowCnt exceeds this count.
    /// </summary>
    [SerializeField] private int indicatorShowCnt = 10000;

    private Vector3 firstMousePos = Vector3.zero;

    [SerializeField] private Animator arrowIndicator;
    [SerializeField, Range(1, 100)] private float lerpValue;

    private Barnacle barnacle;
    private Camera mainCam;
    private float farClipZ;
    private Vector3 prevPosition;
    private Vector3 mouseDir;
    private float mouseTimer;
    public override void OnEnter()
    {
        base.OnEnter();
        barnacle = Parent.FSM.GetObject("Barnacle") as Barnacle;
        firstMousePos = prevPosition = MonoSingleton<InputManager>.Instance.MousePosition;
        mainCam = Camera.main;
        // Camera distance to a point 0.2 above the tool, used as the screen-to-world depth so the
        // tool stays at that distance while following the mouse.
        farClipZ = Vector3.Distance(Parent.ToolVisualTrn.position + Vector3.up * 0.2f, mainCam.transform.position);
        curShowCnt++;
        Cursor.visible = false;
        curDistance = mouseTimer = dragTimer = 0f;
        mouseDir = Vector3.zero;
        // Until a threshold is computed, the lower bound serves as the target.
        curTargetDistance = minMaxDistance.x;
        ShowIndicator();
        
        MonoSingleton<InputManager>.Instance.StartListen(KeyCode.Mouse0, GetInput);

        EventManager.TriggerEvent(EventName.OnObjectRotateBlock);
    }
    public override void OnUpdate()
    {
        base.OnUpdate();
        mouseTimer += Time.deltaTime;
        dragTimer += Time.deltaTime;

        barnacle.transform.right = Parent.ToolVisualTrn.forward;
        if(mouseTimer > 0.05f)
        {
            CheckMouseAngle();
            mouseTimer -= 0.05f;
        }
        curDistance = (MonoSingleton<InputManager>.Instance.MousePosition - firstMousePos).magnitude;
        // Runs once per entry; reCalculating is cleared again in OnExit.
        if (curDistance >= minMaxDistance.x && !reCalculating)
        {
            reCalculating = true;
            var continueTime = 0.3f;
            var nt = dragTimer / continueTime;
            // Shorter steady drags give a higher threshold. Example with minMaxDistance (50, 200):
            // dragTimer 0.15 gives nt 0.5 and a target of 125 pixels, while 0.3 s or more gives
            // 50.
            curTargetDistance = Mathf.Lerp(minMaxDistance.x, minMaxDistance.y, 1 - Mathf.Clamp01(nt));
        }
        //setTargetDist

        if (curDistance > curTargetDistance)
        {
            Parent.FSM.ChangeState((int)ToolStateType.LeftClick);
            return;
        }
        // Comes after the threshold check, so on the frame that leaves the state the tool is not
        // moved.
        FollowMousePoint();
        if (barnacle)
        {
            barnacle.SetUpBonePos(Parent.ToolVisualTrn.position);
        }
    }
    public override void OnExit()
    {
        base.OnExit();
        barnacle = null;
        firstMousePos = Vector3.zero;
        Cursor.visible = true;
        reCalculating = false;
        arrowIndicator.transform.parent.gameObject.SetActive(false);
        arrowIndicator.gameObject.SetActive(false);
        EventManager.TriggerEvent(EventName.OnObjectRotateUnBlock);
        MonoSingleton<InputManager>.Instance.StopListen(KeyCode.Mouse0, GetInput);
    }

    void GetInput(InputState state)
    {
        if (state == InputState.Up)
        {
            Parent.FSM.SetObject("Barnacle", null);
            barnacle.ResetUpBonePos();
            if (Parent.IsInObject)
            {
                Parent.FSM.ChangeState((int)ToolStateType.Drag);
            }
            else
            {
                Parent.FSM.ChangeState((int)ToolStateType.UnSelected);
            }
        }
    }

    void ShowIndicator()
    {
        if (indicatorShowCnt < curShowCnt) return;
        var rectTrn = arrowIndicator.transform as RectTransform;
        // Viewport coordinates, 0 to 1, are scaled to a 1920 by 1080 anchored position.
        var viewPortPoint = (Vector2)Camera.main.WorldToViewportPoint(Parent.ToolVisualTrn.position);
        rectTrn.anchoredPosition = new Vector2(viewPortPoint.x * 1920, viewPortPoint.y * 1080);
        rectTrn.up = GetPincetteForwardDir();

        var euler = rectTrn.rotation.eulerAngles;
        // Zeroing x and y leaves only the spin in the screen plane.
        euler.x = euler.y = 0;
        rectTrn.eulerAngles = euler;

        arrowIndicator.transform.parent.gameObject.SetActive(true);
        arrowIndicator.gameObject.SetActive(true);
    }
    Vector3 GetPincetteForwardDir()
    {
        // Projects two points 0.1 apart along the tool's forward to get its on-screen direction.
        var anchorPos = Camera.main.WorldToViewportPoint(Parent.ToolVisualTrn.position);
        var tipPos = Camera.main.WorldToViewportPoint(Parent.ToolVisualTrn.position + Parent.ToolVisualTrn.forward * 0.1f);
        return (tipPos - anchorPos).normalized;
    }
    #region mouseLook
    void FollowMousePoint()
    {
        
        // The blend factor scales with frame time, and Vector3.Lerp clamps it to 1, so a large
        // lerpValue on a slow frame snaps the tool to the target. Example: lerpValue 10 at 60
        // frames per second closes about a sixth of the gap each frame.
        var worldPos = Vector3.Lerp(Parent.ToolVisualTrn.position, GetDestination(), lerpValue * Time.deltaTime);
        Parent.ToolVisualTrn.position = worldPos;
    }
    Vector3 GetDestination()
    {
        var targetPos = MonoSingleton<InputManager>.Instance.MousePosition;
        targetPos.z = farClipZ;
        return mainCam.ScreenToWorldPoint(targetPos);
    }
    #endregion
    bool reCalculating;
    /// <summary>
    /// Called every 0.05 s. A first sample, or a swing of more than 30 degrees from the recorded
    /// direction (both measured from the mouse position on entry), stores the new direction and
    /// restarts dragTimer, which feeds the threshold in OnUpdate.
    /// </summary>
    void CheckMouseAngle()
    {
        var currentMouseDir = MonoSingleton<InputManager>.Instance.MousePosition - firstMousePos;
        if(mouseDir.sqrMagnitude == 0)
        {
            mouseDir = currentMouseDir;
            dragTimer = 0;
        }
        else if(Mathf.Abs(Vector2.SignedAngle(mouseDir, MonoSingleton<InputManager>.Instance.MousePosition - firstMousePos)) > 30)
        {
            mouseDir = currentMouseDir;
            dragTimer = 0;
        }
        prevPosition = MonoSingleton<InputManager>.Instance.MousePosition;
    }
}
