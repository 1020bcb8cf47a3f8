/*
 * Drives one cleaning tool: it gathers the ToolState components under it into a state machine,
 * ticks that machine each frame unless paused, and measures mouse speed. Awake wires child
 * components and global events; the Start coroutine waits for CleanManager's shader controller,
 * then builds Paint and applies a per-antique brush texture. The visual can be parented onto the
 * cursor object and back. Pause events freeze all of Update, game clear forces a deselect
 * animation, and subclasses extend the update and teardown through OnUpdate and OnChildDestroy.
 */
using System;
using System.Collections;
using System.Collections.Generic;
using UnityEngine;
using UnityEngine.InputSystem;

/// <summary>
/// 툴 제어를 담당하는 베이스 클래스
/// - 상속 시 상태(State)를 관리하여 툴의 상태를 제어가 가능하도록 함
/// </summary>
public class ToolBase : MonoBehaviour
{
    private ToolVisual toolVisual;
    private Vector3 firstLocation;
    private Quaternion firstRotation;
    protected LocalEvent toolEvent = new LocalEvent();
    
    /// <summary>
    /// 툴의 기본 사용 범위
    /// </summary>
    [Range(1, 5), SerializeField]
    private int sizeLevel = 1;
    
    /// <summary>
    /// 툴 브러쉬 스케일 조절
    /// </summary>
    [Range(0.01f, 5f), SerializeField]
    private float toolScale = 1f;
    
    [SerializeField]
    protected ToolDataSO toolData;
    [SerializeField]
    protected BrushData brushData;
    protected BarnacleDetector barnacleDetector;
    protected Paint paint;
    protected StateMachine<ToolBase> fsm;
    /// <summary>
    /// Length in seconds of each window over which mouse travel is summed into ToolSpeed.
    /// </summary>
    private readonly float TOOL_SPEED_CHECK_TIME = 0.15f;
    
    [Range(-1f, 50f), SerializeField]
    private float maxSpeed = -1f;
    
    private bool perfectionChange;
    private float toolSpeed;
    private float toolSpeedTimer;
    
    /// <summary>
    /// Mouse screen position from the previous frame, used only for speed; prevToolPos and
    /// curToolPos hold the visual's world position instead.
    /// </summary>
    private Vector3 prevToolPos_Interval;
    private Vector3 prevToolPos;
    private Vector3 curToolPos;
    
    private bool fsmStop;
    private float curToolDist;
    public float ToolSpeed => toolSpeed;
    /// <summary>
    /// True when the visual moved between the two latest Updates, which shift curToolPos into
    /// prevToolPos after the state machine runs.
    /// </summary>
    public bool ToolMove => (prevToolPos - curToolPos).sqrMagnitude > 0;
    public Transform ToolVisualTrn => toolVisual.transform;
    public ToolVisual ToolVisual => toolVisual;
    public BarnacleDetector BarnacleDetector => barnacleDetector;
    public StateMachine<ToolBase> FSM => fsm;
    public LocalEvent Event => toolEvent;
    public Paint Paint => paint;
    public ToolDataSO ToolData => toolData;
    public Vector3 FirstLocation => firstLocation;
    public Quaternion FirstRotation => firstRotation;
    public BrushData BrushData
    {
        get => brushData;
        set => brushData = value;
    }

    public bool IsInObject { get; set; }
    public int SizeLevel => sizeLevel;
    public bool PerfectionChange => perfectionChange;
    public bool OverlapBarnacle => barnacleDetector && barnacleDetector.IsOverlapBarnacle;
    public Transform CursorObject { get; private set; }
    public float ToolScale => toolScale;
    public float MaxSpeed => maxSpeed;

    protected virtual void Awake()
    {
        // The visual must be found first, because its starting local pose is captured here and
        // exposed through FirstLocation and FirstRotation.
        toolVisual = GetComponentInChildren<ToolVisual>();
        firstLocation = toolVisual.transform.localPosition;
        firstRotation = toolVisual.transform.localRotation;
        brushData = toolData.brushData;
        ToolState[] components = GetComponentsInChildren<ToolState>();
        barnacleDetector = GetComponentInChildren<BarnacleDetector>();

        // 마우스가 오브젝트 위에 있는지 체크하기 위한 이벤트 등록
        MonoSingleton<CleanManager>.Instance.OnMouseEnterObject += OnMouseEnterObject;
        MonoSingleton<CleanManager>.Instance.OnMouseExitObject += OnMouseExitObject;
        CursorObject = FindObjectOfType<MovableTool>().transform;

        // Each ToolState found under this object becomes a state of the machine, with this tool as
        // its owner.
        fsm = new StateMachine<ToolBase>(this, components);

        EventManager.StartListening(EventName.OnGameClear, SetInteractableFalse);
        EventManager<float>.StartListening(EventName.OnCompletionChanged, PerfectionChanged);
        EventManager.StartListening(EventName.OnCompletionNotChanged, PerfectionNotChanged);

        EventManager.StartListening(EventName.OnPauseWindowActive, StopFSM);
        EventManager.StartListening(EventName.OnPauseWindowInactive, PlayFSM);

        EventManager.StartListening(EventName.OnSceneChangeStart, DisableFSM);
        
        // Seeding curToolPos keeps the first frame's ToolMove from comparing against the zero
        // vector.
        curToolPos = ToolVisualTrn.position;

        foreach (var pcl in GetComponentsInChildren<ParticleSystemRenderer>(true))
        {
            pcl.material.renderQueue = 3010;
        }
    }

    private IEnumerator Start()
    {
        // Polls once per frame until CleanManager has a shader controller; Paint stays null until
        // then.
        while (MonoSingleton<CleanManager>.Instance.ShaderController == null)
        {
            yield return null;
        }

        paint = new Paint(MonoSingleton<CleanManager>.Instance.ShaderController);

        AntiqueType type = MonoSingleton<GameManager>.Instance.SelectedAntique.antiqueName;

        // A texture returned for the selected antique replaces the brush texture; without one, the
        // brush from toolData is kept.
        Texture2D texture = brushData.GetOverrideBrushTex(type);
        if (texture)
        {
            brushData.brushTexture = texture;
        }
    }

    private void Update()
    {
        if (!fsmStop)
        {
            // The state machine runs before positions are shifted, so states that read ToolMove
            // see the previous frame's movement.
            fsm.OnUpdate();
            CalculateToolSpeed();
            prevToolPos = curToolPos;
            curToolPos = ToolVisualTrn.position;
            OnUpdate();
        }
    }

    private void SetInteractableFalse()
    {
        // A tool that is already deactivated is left as it is.
        if (fsm.CurStateIndex != (int)ToolStateName.Deactivate)
        {
            fsm.ChangeState((int)ToolStateName.DeselectAnimation);
            fsm.SetBool("IsGameClear", true);
        }
    }

    private void OnMouseEnterObject(RaycastHit hit)
    {
        IsInObject = true;
    }

    private void OnMouseExitObject(RaycastHit hit)
    {
        IsInObject = false;
    }

    protected virtual void OnDestroy()
    {
        // 이벤트 등록 해제
        EventManager.StopListening(EventName.OnGameClear, SetInteractableFalse);
        EventManager<float>.StopListening(EventName.OnCompletionChanged, PerfectionChanged);
        EventManager.StopListening(EventName.OnCompletionNotChanged, PerfectionNotChanged);
        
        EventManager.StopListening(EventName.OnPauseWindowActive, StopFSM);
        EventManager.StopListening(EventName.OnPauseWindowInactive, PlayFSM);
        EventManager.StopListening(EventName.OnSceneChangeStart, DisableFSM);

        if (MonoSingleton<CleanManager>.Instance)
        {
            MonoSingleton<CleanManager>.Instance.OnMouseEnterObject -= OnMouseEnterObject;
            MonoSingleton<CleanManager>.Instance.OnMouseExitObject -= OnMouseExitObject;
        }
        MonoSingleton_Destroy<CursorController>.Instance?.RemoveCurrentCursor(CursorType.Grab);
        OnChildDestroy();
    }

    private void DisableFSM()
    {
        fsm?.OnDisable();
    }

    /// <summary>
    /// 툴의 비주얼라이저를 마우스 커서에 적용
    /// </summary>
    public void SetCursorFollow()
    {
        if (toolVisual)
        {
            toolVisual.transform.SetParent(CursorObject);
            toolVisual.transform.SetLocalPositionAndRotation(Vector3.zero, Quaternion.identity);
            // The visual sits at the cursor's origin with no rotation, scaled to 0.65;
            // UndoCursorFollow reparents it without restoring pose or scale.
            toolVisual.transform.localScale = Vector3.one * 0.65f;
        }
    }

    public void SetCursorFollow(Transform target)
    {
        target.SetParent(CursorObject);
        target.SetLocalPositionAndRotation(Vector3.zero, Quaternion.identity);
    }

    private void PerfectionChanged(float perfection)
    {
        perfectionChange = true;
        // The latest value is kept in perfectionAmount; PerfectionNotChanged clears only the flag
        // and leaves the amount.
        perfectionAmount = perfection;
    }
    private void PerfectionNotChanged()
    {
        perfectionChange = false;
    }

    public float perfectionAmount = 0f;

    /// <summary>
    /// 툴이 원래부모(toolbase)로 가도록 설정 
    /// </summary>
    public void UndoCursorFollow()
    {
        if (toolVisual)
        {
            toolVisual.transform.SetParent(transform);
        }
    }

    private void CalculateToolSpeed()
    {
        toolSpeedTimer += Time.deltaTime;
        Vector3 pos = MonoSingleton<InputManager>.Instance.MousePosition;
        Vector3 dir = prevToolPos_Interval - pos;
        // dir points from the current mouse position to the previous one, so subtracting it adds
        // this frame's displacement to lastVelocity, while its length adds to the distance.
        curToolDist += dir.magnitude;
        lastVelocity -= dir;

        prevToolPos_Interval = MonoSingleton<InputManager>.Instance.MousePosition;

        if (toolSpeedTimer >= TOOL_SPEED_CHECK_TIME)
        {
            // Subtracting keeps the overshoot, so windows average 0.15 s in length.
            toolSpeedTimer -= TOOL_SPEED_CHECK_TIME;
            // Speed is distance as a fraction of screen width per window: 192 pixels on a
            // 1920-wide screen gives 0.1.
            toolSpeed = curToolDist / Screen.width;
            curToolDist = 0f;
            lastVelocity = Vector3.zero;
        }
    }

    /// <summary>
    /// 도구의 속도 백터 계싼
    /// </summary>
    public Vector3 GetVelocity()
    {
        // This is the net mouse displacement in pixels since the current window began; it is not
        // divided by time and resets to zero every 0.15 s.
        return lastVelocity;
    }

    private Vector3 lastVelocity;

    public void SetToolScale()
    {
        // Multiplies rather than assigns, so calls compound: a toolScale of 2 applied twice gives
        // four times the original scale.
        ToolVisualTrn.localScale *= ToolScale;
    }

    private void PlayFSM()
    {
        fsmStop = false;
    }

    private void StopFSM()
    {
        fsmStop = true;
    }

    /// <summary>
    /// 부모 클래스의 OnUpdate에서 추가 구문 작성 시 사용.
    /// </summary>
    protected virtual void OnUpdate() { }

    /// <summary>
    /// 부모 클래스의 OnDestroy에서 추가 구문 작성 시 사용.
    /// </summary>
    protected virtual void OnChildDestroy() { }
}
