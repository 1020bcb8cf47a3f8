/*
 * Holds a grabbed barnacle on the pincette and throws it on release. On entry the barnacle stored
 * under the "Barnacle" key is reparented to the tool, which then follows the mouse at a fixed
 * depth. Every 0.15 s the mouse movement over that window is sampled. Releasing the left button
 * turns the latest sample into a world direction, damages the barnacle along it, and routes to
 * Drag or UnSelected. OnExit then hides the tool and resets its scale, rotation and pincette pose.
 */
using UnityEngine;
using UnityEngine.Events;

public class PincetteUseState : ToolState
{
    private PincetteRotation pincetteRotation;
    private Vector3 mouseDir = Vector3.zero;
    private Vector3 prevMousePos = Vector3.zero;

    [SerializeField] UnityEvent onRemoveBarnacle;
    [SerializeField] UnityEvent onThrowBarnacle;

    [SerializeField, Range(1, 100)] private float lerpValue;

    private Barnacle barnacle;

    private Camera mainCam;
    private float farClipZ;
    private float mouseCheckTimer;

    public override void OnAwake()
    {
        base.OnAwake();
        pincetteRotation = Parent.GetComponent<PincetteRotation>();
    }

    public override void OnEnter()
    {
        base.OnEnter();
        Cursor.visible = false;
        prevMousePos = MonoSingleton<InputManager>.Instance.MousePosition;
        mouseCheckTimer = 0;

        EventManager.TriggerEvent(EventName.OnObjectRotateBlock);
        MonoSingleton<InputManager>.Instance.StartListen(KeyCode.Mouse0, GetInput);

        mainCam = Camera.main;
        // Camera distance to a point 0.2 above the tool; GetDestination uses it as the depth for
        // every mouse position.
        farClipZ = Vector3.Distance(Parent.ToolVisualTrn.position + Vector3.up * 0.2f, mainCam.transform.position);

        barnacle = Parent.FSM.GetObject("Barnacle") as Barnacle;
        barnacle.transform.right = Parent.ToolVisualTrn.forward;
        // The barnacle's right axis is aligned to the tool's forward before it is parented, so it
        // keeps that orientation relative to the tool.
        barnacle.SetCurDownBone();

        SetFollowBarnacle(barnacle);
        barnacle.ResetDownBonePos();
    }
    public override void OnUpdate()
    {
        base.OnUpdate();
        mouseCheckTimer += Time.deltaTime;
        if(mouseCheckTimer > 0.15f)
        {
            mouseCheckTimer = 0;
            // Mouse movement in pixels over the last sampling window, not normalized; the throw
            // uses whichever sample is newest on release.
            mouseDir = MonoSingleton<InputManager>.Instance.MousePosition - prevMousePos;
            prevMousePos = MonoSingleton<InputManager>.Instance.MousePosition;
        }
        FollowMousePoint();
    }
    public override void OnExit()
    {
        base.OnExit();
        Parent.ToolVisualTrn.localScale = Vector3.one;
        Parent.ToolVisualTrn.localRotation = Quaternion.identity;
        Parent.ToolVisualTrn.gameObject.SetActive(false);
        pincetteRotation.ResetRotation();
        EventManager.TriggerEvent(EventName.OnObjectRotateUnBlock);
        MonoSingleton<InputManager>.Instance.StopListen(KeyCode.Mouse0, GetInput);
        Cursor.visible = true;
    }
    void GetInput(InputState state)
    {
        switch (state)
        {
            case InputState.Up:
                // Example: a sample of (30, -10) becomes (30, 0, -10), which after the camera
                // transform points to the camera's right and back toward it.
                mouseDir = new Vector3(mouseDir.x, 0, mouseDir.y); //xy to xz vec3 
                var dir = Camera.main.transform.TransformDirection(mouseDir);
                SetUnFollowBarnacle(barnacle,dir);
                Finish();
                break;
        }
    }

    void SetUnFollowBarnacle(Barnacle barnacle, Vector3 forceDir)
    {
        // Damage receives the unnormalized direction, so its length follows how far the mouse
        // moved in the last sample; 100 is passed as the second argument.
        barnacle.Damage(forceDir, 100);
        onThrowBarnacle?.Invoke();
        // Eases the pincette back over 0.2 s after the throw.
        pincetteRotation.ResetRotation(0.2f);
    }
    void SetFollowBarnacle(Barnacle barnacle)
    {
        barnacle.transform.SetParent(Parent.ToolVisualTrn);
        barnacle.transform.position = Parent.ToolVisualTrn.position;
        onRemoveBarnacle?.Invoke();
    }


    void Finish()
    {
        if (Parent.IsInObject)
        {
            Parent.FSM.ChangeState((int)ToolStateType.Drag);
        }
        else
        {
            Parent.FSM.ChangeState((int)ToolStateType.UnSelected);
        }
    }

    #region mouseLook
    void FollowMousePoint()
    {
        // The blend factor is lerpValue times frame time, clamped to 1 by Vector3.Lerp.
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
}
