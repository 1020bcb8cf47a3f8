/*
 * Starts a pincette grab on the barnacle under the mouse. On entry the tool is shown at zero scale
 * and placed just above the barnacle hit by a raycast, then a tween grows it and moves it onto the
 * barnacle. Meanwhile a radial fill near the barnacle shows how long the button has been held.
 * Keeping the button down past holdTime moves to RightClick; releasing earlier clears the shared
 * barnacle and returns to Drag or UnSelected. The cursor is locked and hidden and object rotation
 * blocked until OnExit undoes each of these and kills the tween.
 */
using UnityEngine;
using UnityEngine.UI;
using DG.Tweening;

public class PincetteHoldState : ToolState
{
    [Header("Condition")]
    [SerializeField] private float holdTime = 1f;
    [SerializeField, Range(0.01f, 1.5f)] private float goToBarnacleDuration = 0.7f;
    private float timer;

    [Header("UI")]
    [SerializeField] private Image fillImage;
    [SerializeField] private Canvas progressCanvas;

    [Header("Barnacle")]
    [SerializeField] private LayerMask barnacleLayer;


    private PincetteRotation pincetteRotation;
    /// <summary>
    /// Kept so OnExit can kill it if the state ends before the move finishes.
    /// </summary>
    private Sequence seq;

    public override void OnAwake()
    {
        base.OnAwake();
        pincetteRotation = Parent.GetComponent<PincetteRotation>();
    }
    public override void OnEnter()
    {
        base.OnEnter();
        Parent.ToolVisualTrn.gameObject.SetActive(true);
        Parent.ToolVisualTrn.localScale = Vector3.zero;

        MonoSingleton<InputManager>.Instance.StartListen(KeyCode.Mouse0, UseTool);
        EventManager.TriggerEvent(EventName.OnObjectRotateBlock);

        Cursor.visible = false;
        progressCanvas.gameObject.SetActive(true);
        fillImage.transform.parent.gameObject.SetActive(true);

        timer = 0;
        MonoSingleton_Destroy<CursorController>.Instance.LockCursor();

        SetUIPosition();

        GoToBarnacle();
    }
    public override void OnUpdate()
    {
        base.OnUpdate();
        timer += Time.deltaTime;
        // Example: with holdTime 1, holding for 0.25 s fills a quarter of the image.
        fillImage.fillAmount = timer / holdTime;
        if (timer > holdTime)
        {
            Parent.FSM.ChangeState((int)ToolStateType.RightClick);
        }
    }
    public override void OnExit()
    {
        base.OnExit();
        MonoSingleton<InputManager>.Instance.StopListen(KeyCode.Mouse0, UseTool);
        EventManager.TriggerEvent(EventName.OnObjectRotateUnBlock);

        MonoSingleton_Destroy<CursorController>.Instance.UnLockCursor();
        Cursor.visible = true;
        progressCanvas.gameObject.SetActive(false);
        fillImage.transform.parent.gameObject.SetActive(false);
        seq?.Kill();
        
    }
    void UseTool(InputState state)
    {
        switch (state)
        {
            case InputState.Up:
                // A release after the hold time has passed goes to LeftClick instead of giving up
                // the barnacle.
                if(timer > holdTime)
                {
                    Parent.FSM.ChangeState((int)ToolStateType.LeftClick);
                }
                else
                {
                    Parent.FSM.SetObject("Barnacle", null);
                    if (Parent.IsInObject)
                    {
                        Parent.FSM.ChangeState((int)ToolStateType.Drag);
                    }
                    else
                    {
                        Parent.FSM.ChangeState((int)ToolStateType.UnSelected);
                    }
                }
                break;
        }
    }

    void GoToBarnacle()
    {
        var (barnacle, normal) = GetBarnacleAndNormal();
        var barnaclePos = barnacle.transform.position;
        var targetRot = Quaternion.LookRotation(normal, Vector3.up);
        // Starting 0.2 above the barnacle and facing along its right axis gives the tween a short
        // move down onto it.
        Parent.ToolVisualTrn.position = barnaclePos + Vector3.up * 0.2f;
        Parent.ToolVisualTrn.forward = barnacle.transform.right;
        seq = DOTween.Sequence();
        // The scale-up takes 0.1 s. The callback then starts the pincette rotation with
        // goToBarnacleDuration, so it matches the move joined to the sequence.
        seq.Append(Parent.ToolVisualTrn.DOScale(Vector3.one * Parent.ToolScale, 0.1f));
        seq.AppendCallback(() =>
        {
            pincetteRotation.Rotate(goToBarnacleDuration);
        });
        seq.Join(Parent.ToolVisualTrn.DOMove(barnaclePos, goToBarnacleDuration));
        seq.Play();
    }

    (Barnacle, Vector3) GetBarnacleAndNormal()
    {
        RaycastHit hitInfo;
        // Ray from the camera through the mouse, up to 100 units, hitting only barnacleLayer; a
        // hit without a Barnacle component counts as a miss.
        bool isHit = Physics.Raycast(Camera.main.ScreenPointToRay(MonoSingleton<InputManager>.Instance.MousePosition), out hitInfo, 100, barnacleLayer);
        if (isHit)
        {
            //on Hit normal dir
            var normal = hitInfo.normal;
            Barnacle barnacle = hitInfo.collider.GetComponent<Barnacle>();
            if (barnacle)
            {
                return (barnacle, normal);
            }
        }
        // Miss result: no barnacle and Vector3.one as the normal.
        return (null, Vector3.one);
    }
    void SetUIPosition()
    {
        var barnacle = GetBarnacleAndNormal().Item1;
        if (barnacle)
        {
            var barnaclePos = barnacle.transform.position;
            var viewPortPoint = (Vector2)Camera.main.WorldToViewportPoint(barnaclePos);
            var rectTrn = fillImage.transform.parent as RectTransform;
            // Example: a barnacle at viewport (0.5, 0.5) places the fill at (910, 590).
            rectTrn.anchoredPosition = new Vector2(viewPortPoint.x * 1920 - 50, viewPortPoint.y * 1080 + 50);
            //x - 50, y + 50 => 바늘 상대 위치. 만약 바늘 localPos바뀌면 같이 변경해야한다.
        }
    }
}
