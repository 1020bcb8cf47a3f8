/*
 * Drags the current antique across the screen. Mouse deltas, while the move input is held, or
 * deltas from OnObjectMoveDelta move a screen-space target point, which is clamped to a centred
 * rectangle that depends on zoom. Each FixedUpdate converts that point to world space at the zoom
 * distance or the initial distance and lerps the antique toward it. Movement is reported as input
 * start and end, as move start and end measured over 0.1 s windows, and as at most one drag start
 * per press. Dialogue, the pause window, open UI panels and game clear block or stop movement.
 */
using UnityEngine;
using System.Collections;
using Antique.Utils.Extensions;

public class MoveObject : MonoBehaviour
{
    [SerializeField] private float lerpValue = 10f;
    [SerializeField] private Vector2 minMaxRect = new Vector2(0.8f, 0.8f);
    [SerializeField] private float rectMultiplier = 1f;
    
    private bool moving = false;
    private bool mouseMoving = false;
    private bool blockAllMove = false;
    private bool gameClear = false;
    /// <summary>
    /// Remembers whether the move button is down, so ResumeMoving after the pause window restarts a
    /// drag that is still held.
    /// </summary>
    private bool inputHeld = false;
    private float pressDuration = 0;
    
    private Transform antique;
    private Camera mainCam;
    /// <summary>
    /// Target point in screen pixels; its z is overwritten each FixedUpdate with the camera
    /// distance before conversion to world space.
    /// </summary>
    private Vector3 curInputPoint;

    private Vector2 prevPoint;
    private Vector2 firstPoint;
    /// <summary>
    /// Camera-to-antique distance taken once at start, used as depth whenever
    /// AntiqueZoom.CameraDistanceZ is not positive.
    /// </summary>
    private float firstZ;

    /// <summary>
    /// accDist and timer form a 0.1 s window: mouse travel is summed, and when the window closes a
    /// move start or end is raised depending on whether any travel happened.
    /// </summary>
    private float accDist = 0;
    private float timer = 0;
    private const float DIST_CHECK_INTERVAL = 0.1f;
    /// <summary>
    /// Counts windows that began motion since the last press, so OnObjectMoveDragStart fires only
    /// for the first one.
    /// </summary>
    private int startCnt = 0;
    
    IEnumerator Start()
    {
        mainCam = Camera.main;
        // Movement stays blocked until OnDialogueEnd clears this flag.
        blockAllMove = true;
        EventManager.StartListening(EventName.OnCommandMoveAntique, StartMoving);
        EventManager.StartListening(EventName.OnCommandStopMoveAntique, StopMoving);
        EventManager.StartListening(EventName.OnPauseWindowActive, StopMoving);
        EventManager.StartListening(EventName.OnPauseWindowInactive, ResumeMoving);
        EventManager.StartListening(EventName.OnResetAntiquePosition, MoveToCenter);
        EventManager.StartListening(EventName.OnGameClear, GameClear);
        EventManager<Vector2Int>.StartListening(EventName.OnChangeResolution, OnChangeResolution);
        EventManager.StartListening(EventName.OnChangeResolution, OnChangeResolution);
        EventManager.StartListening(EventName.OnDialogueStart, BlockAllMove);
        EventManager.StartListening(EventName.OnDialogueEnd, BlockAllMoveInactive);
        EventManager<Vector2>.StartListening(EventName.OnObjectMoveDelta, OnMoveUpdate);
        MonoSingleton<InputManager>.Instance.StartListen(KeyActionType.Move, GetInput);
        this.curInputPoint = new Vector2(Screen.width * 0.5f, Screen.height * 0.5f);
        
        // CurrentAntique is read after one frame; until then antique is null and FixedUpdate
        // returns early.
        yield return null;
        antique = MonoSingleton<GameManager>.Instance.CurrentAntique.transform;
        firstZ = Vector3.Distance(antique.transform.position, mainCam.transform.position);
    }

    private void GetInput(InputState state)
    {
        if (state == InputState.Down)
        {
            inputHeld = true;
            StartMoving();
        }
        else if (state == InputState.Up)
        {
            inputHeld = false;
            StopMoving();
            EventManager.TriggerEvent(EventName.OnObjectMoveInputEnd);
        }
    }

    private void MoveToCenter()
    {
        Vector2 center = new Vector2(Screen.width * 0.5f, Screen.height * 0.5f);
        float dist = Vector3.Distance(curInputPoint.SetZ(0), center);
        this.curInputPoint = center;
        
        EventManager.TriggerEvent(EventName.OnObjectMoveToCenter);
        
        if (this.moving)
        {   
            StopMoving();
            EventManager.TriggerEvent(EventName.OnObjectMoveInputEnd);
        }
    }
    
    private void StartMoving()
    {
        // No drag starts while a UI panel is open.
        if (!MonoSingleton<UIManager>.Instance.PanelEmpty) return;
        
        EventManager.TriggerEvent(EventName.OnObjectMoveInputStart);
        this.mouseMoving = false;
        // Starting the timer at the interval makes the first tick close a window at once: 0.1 plus
        // a 0.02 step gives 0.12, so a press that moves immediately raises OnObjectMoveStart on
        // that tick.
        this.timer = DIST_CHECK_INTERVAL;
        this.accDist = 0;
        this.moving = true;
        this.pressDuration = 0;
        this.startCnt = 0;
        // Deltas are measured from the press point.
        this.prevPoint = firstPoint = MonoSingleton<InputManager>.Instance.MousePosition;
    }

    void FixedUpdate()
    {
        if (this.blockAllMove || antique == null || gameClear) return;

        if (moving)
        {
            Vector3 delta = (Vector2)MonoSingleton<InputManager>.Instance.MousePosition - prevPoint;
            prevPoint = MonoSingleton<InputManager>.Instance.MousePosition;
            
            timer += Time.fixedDeltaTime;
            accDist += delta.magnitude;
            if (timer >= DIST_CHECK_INTERVAL)
            {
                if (!mouseMoving && accDist > 0) {
                    EventManager.TriggerEvent(EventName.OnObjectMoveStart);
                    mouseMoving = true;
                    if (startCnt++ == 0) {
                        EventManager.TriggerEvent(EventName.OnObjectMoveDragStart);
                    }
                }
                // A window with zero travel after movement raises OnObjectMoveEnd; the next window
                // with travel raises OnObjectMoveStart again but not DragStart.
                if (mouseMoving && accDist == 0)
                {
                    EventManager.TriggerEvent(EventName.OnObjectMoveEnd);
                    mouseMoving = false;
                }

                accDist = timer = 0;
            }
            
            this.curInputPoint += delta;
            this.curInputPoint = ClampInputPos(curInputPoint);
            this.pressDuration += Time.fixedDeltaTime;
        }

        // This runs even when not dragging, so the antique keeps easing toward the last target,
        // such as the centre after MoveToCenter.
        float z = firstZ;
        if (AntiqueZoom.CameraDistanceZ > 0f)
        {
            z = AntiqueZoom.CameraDistanceZ;
        }

        this.curInputPoint.z = z;
        Vector3 pos = mainCam.ScreenToWorldPoint(curInputPoint);
        // Inside FixedUpdate Time.deltaTime equals the fixed step, so with lerpValue 10 and a 0.02
        // step the antique covers 20% of the remaining gap each tick.
        Vector3 result = Vector3.Lerp(this.antique.transform.position, pos, lerpValue * Time.deltaTime);
        this.antique.transform.position = result;
    }

    private void StopMoving()
    {
        this.moving = false;
    }

    private void ResumeMoving()
    {
        if (inputHeld) StartMoving();
    }

    private void BlockAllMove()
    {
        this.blockAllMove = true;
    }

    private void BlockAllMoveInactive()
    {
        this.blockAllMove = false;
    }

    private void OnEndZoom(Vector3 pos)
    {
        BlockAllMoveInactive();
    }

    /// <summary>
    /// Applies a delta pushed through OnObjectMoveDelta with the same windowed start and end logic
    /// as FixedUpdate; it does not check moving or blockAllMove, though FixedUpdate still holds the
    /// antique in place while blocked.
    /// </summary>
    private void OnMoveUpdate(Vector2 delta)
    {
        // Resyncing prevPoint makes the next FixedUpdate delta start from the current mouse
        // position.
        prevPoint = MonoSingleton<InputManager>.Instance.MousePosition;
        
        timer += Time.fixedDeltaTime;
        accDist += delta.magnitude;
        if (timer >= DIST_CHECK_INTERVAL)
        {
            if (!mouseMoving && accDist > 0)
            {
                EventManager.TriggerEvent(EventName.OnObjectMoveStart);
                mouseMoving = true;
                if (startCnt++ == 0) {
                    EventManager.TriggerEvent(EventName.OnObjectMoveDragStart);
                }
            }
            
            if (mouseMoving && accDist == 0)
            {
                EventManager.TriggerEvent(EventName.OnObjectMoveEnd);
                mouseMoving = false;
            }
            
            accDist = timer = 0;
        }
        
        this.curInputPoint += ((Vector3)delta);
        this.curInputPoint = ClampInputPos(curInputPoint);
        this.pressDuration += Time.fixedDeltaTime;
    }

    private void GameClear()
    {
        BlockAllMove();
        gameClear = true;
    }

    public Vector3 GetZoomPos(float z)
    {
        // Converts the current target to world space at depth z, independent of where the antique
        // currently is.
        Vector3 pos = this.curInputPoint.SetZ(z);
        return mainCam.ScreenToWorldPoint(pos);
    }

    private Vector3 ClampInputPos(Vector3 inputPos)
    {
        Vector3 outInputPos = inputPos;
        float width = Screen.width;
        float height = Screen.height;
        
        // The allowed screen fraction moves from minMaxRect toward minMaxRect times rectMultiplier
        // as zoom goes from 0 to 1; with rectMultiplier 1, zoom has no effect.
        float lerpRectX = Mathf.Lerp(minMaxRect.x, minMaxRect.x * rectMultiplier, AntiqueZoom.CurZoomNormalize);
        float lerpRectY = Mathf.Lerp(minMaxRect.y, minMaxRect.y * rectMultiplier, AntiqueZoom.CurZoomNormalize);
        // With width 1920 and fraction 0.8, minX = 1920 × 0.5 × 0.2 = 192, so x stays within
        // 192..1728.
        float minX = width * 0.5f * (1 - lerpRectX);
        float minY = height * 0.5f * (1 - lerpRectY);

        outInputPos.x = Mathf.Clamp(outInputPos.x, minX, width - minX);
        outInputPos.y = Mathf.Clamp(outInputPos.y, minY, height - minY);

        return outInputPos;
    }
    
    private void OnChangeResolution(Vector2Int res)
    {
        // Recentres on the current Screen size rather than on the passed resolution, then clamps.
        this.curInputPoint.x = Screen.width / 2f;
        this.curInputPoint.y = Screen.height / 2f;
        this.curInputPoint = ClampInputPos(curInputPoint);
    }
    
    private void OnChangeResolution()
    {
        OnChangeResolution(new Vector2Int(Screen.width, Screen.height));
    }

    private void OnDestroy()
    {
        EventManager.StopListening(EventName.OnCommandMoveAntique, StartMoving);
        EventManager.StopListening(EventName.OnCommandStopMoveAntique, StopMoving);
        EventManager.StopListening(EventName.OnResetAntiquePosition, MoveToCenter);
        EventManager.StopListening(EventName.OnGameClear, GameClear);
        EventManager.StopListening(EventName.OnChangeResolution, OnChangeResolution);
        EventManager<Vector2Int>.StopListening(EventName.OnChangeResolution, OnChangeResolution);
        EventManager.StopListening(EventName.OnPauseWindowActive, StopMoving);
        EventManager.StopListening(EventName.OnPauseWindowInactive, ResumeMoving);
        EventManager<Vector2>.StopListening(EventName.OnObjectMoveDelta, OnMoveUpdate);
        EventManager.StopListening(EventName.OnDialogueStart, BlockAllMove);
        EventManager.StopListening(EventName.OnDialogueEnd, BlockAllMoveInactive);
        MonoSingleton<InputManager>.Instance?.StopListen(KeyActionType.Move, GetInput);
    }
}
