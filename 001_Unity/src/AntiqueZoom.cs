/*
 * Zooms by moving this object against the camera's forward axis, driven by EventManager events.
 * Zoom-in and zoom-out inputs step a zoom level by one and animate over a fixed duration through
 * the ZoomData curve, while a zoom-axis value changes the level continuously and snaps the
 * position each physics step. The level is clamped to ZoomData.zoomMinMax, and the target is
 * originalPos offset by level times zoomDistance, or a position chosen by an enabled MoveObject. A
 * companion "Zoom Center Transform" object follows the same target, and game clear freezes all
 * movement.
 */
using UnityEngine;

public class AntiqueZoom : MonoBehaviour
{
    private ZoomData zoomData;
    private Vector3 originalPos;
    private Camera cam;
    private Transform centerTransform;
    MoveObject moveObject;
    
    private float duration = 0.7f;
    
    bool steppedZoom = true;
    /// <summary>
    /// Starts past duration so FixedUpdate does not animate until the first Zoom call resets it to
    /// 0.
    /// </summary>
    float zoomTimer = 999f;
    Vector3 zoomStartPoint;
    Vector3 centerStartPoint;
    Vector3 zoomPos;
    /// <summary>
    /// Current level divided by the maximum level: level 2 with zoomMinMax (0, 3) gives about 0.67.
    /// Updated only once ZoomData is non-default.
    /// </summary>
    public static float CurZoomNormalize { get; private set; }

    public static float CameraDistanceZ { get; private set; } = -1f;
    bool gameEnd;
    bool smoothZoomOnGoing;
    float curZoomState;

    private void Awake()
    {
        EventManager.StartListening(EventName.OnZoomInInput, ZoomIn);
        EventManager.StartListening(EventName.OnZoomOutInput, ZoomOut);
        EventManager.StartListening(EventName.OnGameClear, ZoomStop);
        EventManager<ZoomData>.StartListening(EventName.OnZoomValueChanged, OnZoomDataChanged);
        EventManager<float>.StartListening(EventName.OnZoomAxisChanged, SmoothZoom);
        EventManager.StartListening(EventName.OnResetAntiquePosition, ResetZoom);

        zoomTimer = 999f;
    }

    // Start is called before the first frame update
    void Start()
    {
        originalPos = transform.position;
        cam = Camera.main;
        centerTransform = new GameObject("Zoom Center Transform").transform;
        // Without a current antique, setup stops here, leaving moveObject unset and curZoomState
        // at its default.
        if (MonoSingleton<GameManager>.Instance.CurrentAntique == null)
        {
            return;
        }
        centerTransform.position = MonoSingleton<GameManager>.Instance.CurrentAntique.transform.position;
        moveObject =  UnityEngine.Object.FindObjectOfType<MoveObject>();
        // Zooming starts at the minimum level.
        curZoomState = zoomData.zoomMinMax.x;
    }

    void Update()
    {
        CameraDistanceZ = Vector3.Distance(cam.transform.position, centerTransform.position);
        
        if (!zoomData.Equals(default(ZoomData)))
        {
            CurZoomNormalize = curZoomState / zoomData.zoomMinMax.y;
        }
    }

    void FixedUpdate()
    {
        if (gameEnd) return;

        CalculateZoomPos();
        if (steppedZoom)
        {
            if (zoomTimer >= duration)
            {
                return;
            }
            // Inside FixedUpdate, Time.deltaTime returns the fixed time step, so the 0.7 second
            // duration takes about 35 steps at the default 0.02 seconds.
            zoomTimer += Time.deltaTime;
            float movePercentage = zoomData.zoomCurve.Evaluate(zoomTimer / duration);
            transform.position = Vector3.Lerp(zoomStartPoint, zoomPos, movePercentage);
            centerTransform.position = Vector3.Lerp(centerStartPoint, zoomPos, movePercentage);

            // OnZoomEnd is raised, both with and without the final position, in each step where
            // the curve value has reached 1.
            if (movePercentage >= 1f)
            {
                EventManager<Vector3>.TriggerEvent(EventName.OnZoomEnd, zoomPos);
                EventManager.TriggerEvent(EventName.OnZoomEnd);
            }
        }
        else
        {
            // Continuous zoom snaps straight to the target recalculated above, but only while axis
            // input is active.
            if (!smoothZoomOnGoing) return;
            
            transform.position = zoomPos;
            centerTransform.position = zoomPos;
        }
    }

    void ZoomIn()
    {
        Zoom(1);
    }

    void ZoomOut()
    {
        Zoom(-1);
    }

    void Zoom(int addCnt)
    {
        steppedZoom = true;
        EventManager.TriggerEvent(EventName.OnZoomStart);
        float prevZoomState = curZoomState;
        
        curZoomState += addCnt;
        curZoomState = Mathf.Clamp(curZoomState, zoomData.zoomMinMax.x, zoomData.zoomMinMax.y);
        // The in and out start events fire only if the clamped level actually changed: with
        // zoomMinMax (0, 3), a zoom-in at level 3 stays at 3 and raises only OnZoomStart.
        if (Mathf.Abs(prevZoomState - curZoomState) > 0.01f)
        {
            if (addCnt > 0)
            {
                EventManager.TriggerEvent(EventName.OnZoomInStart);
            }
            else
            {
                EventManager.TriggerEvent(EventName.OnZoomOutStart);
            }
        }

        // The animation interpolates from the current positions, so a new step interrupts a
        // running one without a jump.
        zoomStartPoint = transform.position;
        centerStartPoint = centerTransform.position;
        CalculateZoomPos();
        zoomTimer = 0;
    }

    void CalculateZoomPos()
    {
        // With an enabled MoveObject, the distance from the camera to the plain target is handed
        // to MoveObject.GetZoomPos, which returns the position used.
        if (moveObject && moveObject.enabled)
        {
            var distance = Vector3.Distance(cam.transform.position, GetZoomPos());
            zoomPos = moveObject.GetZoomPos(distance);
        }
        else
        {
            zoomPos = GetZoomPos();
        }
    }

    void SmoothZoom(float value)
    {
        if (Mathf.Abs(value) > 0.001f)
        {
            steppedZoom = false;
            if (!smoothZoomOnGoing)
            {
                EventManager.TriggerEvent(EventName.OnZoomStart);
                if (value > 0)
                {
                    EventManager.TriggerEvent(EventName.OnZoomInStart);
                }
                else
                {
                    EventManager.TriggerEvent(EventName.OnZoomOutStart);
                }
            }

            smoothZoomOnGoing = true;
        }
        else
        {
            // 이전 프레임까지는 되고 있었으면, End 이벤트 호출
            if (smoothZoomOnGoing)
            {
                EventManager.TriggerEvent(EventName.OnZoomEnd);
                EventManager<Vector3>.TriggerEvent(EventName.OnZoomEnd, zoomPos);
            }
            smoothZoomOnGoing = false;
        }

        // The level changes at three times the axis value per second of deltaTime: a value of 1
        // over a 0.02 second frame adds 0.06 before clamping.
        curZoomState += value * Time.deltaTime * 3;
        curZoomState = Mathf.Clamp(curZoomState, zoomData.zoomMinMax.x, zoomData.zoomMinMax.y);
            
        // Same target rule as CalculateZoomPos, with or without an enabled moveObject.
        CalculateZoomPos();
    }

    void ResetZoom()
    {
        // -999 always clamps to the minimum level, animating back to that level's position.
        Zoom(-999);
    }

    void OnZoomDataChanged(ZoomData zoomData)
    {
        this.zoomData = zoomData;
    }

    Vector3 GetZoomPos()
    {
        // Higher levels move the object against the camera's forward direction: zoomDistance 0.5
        // and level 2 offset it 1 unit from originalPos.
        return originalPos + -cam.transform.forward * zoomData.zoomDistance * curZoomState;
    }

    void OnDestroy()
    {
        EventManager.StopListening(EventName.OnZoomInInput, ZoomIn);
        EventManager.StopListening(EventName.OnZoomOutInput, ZoomOut);
        EventManager.StopListening(EventName.OnGameClear, ZoomStop);
        EventManager<ZoomData>.StopListening(EventName.OnZoomValueChanged, OnZoomDataChanged);
        EventManager<float>.StopListening(EventName.OnZoomAxisChanged, SmoothZoom);
        EventManager.StopListening(EventName.OnResetAntiquePosition, ResetZoom);
    }

    void ZoomStop()
    {
        // Set on game clear; from then on, FixedUpdate returns early.
        gameEnd = true;
    }
}
