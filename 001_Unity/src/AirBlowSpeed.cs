/*
 * Produces curSpeed, a speed value for the air blow tool, in one of two modes. In the distance
 * mode, UpdateCurSpeed measures the distance from the tool visual pivot to the world point under
 * the mouse. A smaller distance gives a larger input to speedCurve, and the result is scaled by
 * speedMultiplier, which is eased about every 0.1 s from how far the mouse point moved. In the
 * time mode, the tool-use and mouse-move callbacks tween curSpeed from 0 to maxSpeed over duration
 * with DOTween.
 */
using DG.Tweening;
using UnityEngine;

/// <summary>
/// BlowAir SPEED
/// </summary>
public class AirBlowSpeed : MonoBehaviour
{
    public float CurSpeed => curSpeed;

    /// <summary>
    /// Texture 바뀔때, Reset 할때
    /// </summary>
    public void ResetData()
    {
    }
    
    /// <summary>
    /// Does nothing unless enableBasedDistance is set; the time-based tween writes curSpeed on its
    /// own.
    /// </summary>
    public void UpdateCurSpeed()
    {
        if (enableBasedDistance)
        {
            BasedDistance();
        }
    }

    [SerializeField]
    private float remainDistMin = 0.6f;
    [SerializeField]
    private Vector2 speedRange = new Vector2(0.01f, 0.05f);
    private float backLerp = 10f;
    private float timerIntervalSec = 0.1f;
    [SerializeField]
    private float speedMultiplier = 1f;
    
    [SerializeField]
    private bool enableBasedDistance = true;
    
    [SerializeField]
    private Vector2 speedMinMax;
    [SerializeField]
    private Vector2 remainDistanceMinMax;
    [SerializeField]
    private float remainDistance;
    private float targetSpeed;
    [SerializeField]
    private AnimationCurve speedCurve;
    [SerializeField]
    private float speedT;
    private float timer;
    [SerializeField]
    private Vector2 minDistMultiplier;
    [SerializeField]
    private Transform toolVisualPivot;
    [SerializeField]
    private AirBlowState airBlowState;

    /// <summary>
    /// The distance is sampled first because CalculateSpeedMax reads remainDistance to pick its
    /// branch, and CalculateTargetSpeed reads both that distance and the multiplier just updated.
    /// </summary>
    private void BasedDistance()
    {
        Vector3 mousePosition = MonoSingleton<InputManager>.Instance.MousePosition;
        Vector3 curWorldPos = airBlowState.CalculateCurrentWorldPos(mousePosition);

        remainDistance = (toolVisualPivot.position - curWorldPos).magnitude;

        CalculateSpeedMax();
        CalculateTargetSpeed();
        curSpeed = targetSpeed;
    }
    private void CalculateTargetSpeed()
    {
        // With remainDistanceMinMax (0.1, 1.1) and remainDistance 0.35, InverseLerp gives 0.25 and
        // t is 0.75; distances at or below the minimum give t 1, and those at or above the maximum
        // give 0.
        float t = 1f - Mathf.Clamp01(Mathf.InverseLerp(remainDistanceMinMax.x, remainDistanceMinMax.y, remainDistance));
        speedT = speedCurve.Evaluate(t);

        float sp = Mathf.Lerp(speedMinMax.x * speedMultiplier, speedMinMax.y * speedMultiplier, speedT);

        targetSpeed = sp;
    }
    private void CalculateSpeedMax()
    {
        // Frame time is accumulated so the mouse point's displacement is measured over roughly
        // timerIntervalSec rather than over a single frame.
        timer += Time.deltaTime;
        if (timer >= timerIntervalSec)
        {
            Vector3 mousePosition = MonoSingleton<InputManager>.Instance.MousePosition;
            Vector3 curWorldPos = airBlowState.CalculateCurrentWorldPos(mousePosition);

            // toolSpeed is the world distance moved since the previous sample and is not divided
            // by elapsed time.
            toolSpeed = (curWorldPos - prevTargetPos).magnitude;
            prevTargetPos = curWorldPos;

            // Near the target, faster mouse motion pulls the multiplier toward minDistMultiplier.x
            // and slower motion toward .y; e.g. speedRange (0.01, 0.05) and toolSpeed 0.03 give
            // speedT 0.5, the midpoint of the two.
            if(remainDistance < remainDistMin)
            {
                 float speedT = 1f - Mathf.InverseLerp(speedRange.x, speedRange.y, toolSpeed); //빠를수록 0

                 float speedMinMaxLerp = Mathf.Lerp(minDistMultiplier.x, minDistMultiplier.y, speedT); // 빠를수록 minDistMultiplier.x 값
                 // The multiplier eases instead of jumping: with backLerp 10 and a 0.016 s frame,
                 // it covers 16% of the gap per sample.
                 speedMultiplier = Mathf.Lerp(speedMultiplier, speedMinMaxLerp, Time.deltaTime * backLerp);
                 // Only this branch resets the timer, so while the tool is far from the target the
                 // timer stays past the interval and the multiplier eases back toward 1 on every
                 // frame.
                 timer = 0f;
                 return;
            }
            speedMultiplier = Mathf.Lerp(speedMultiplier, 1, Time.deltaTime * backLerp);
        }
    }

    #region Base On Mouse movement

    [SerializeField]
    private float toolSpeed;
    [SerializeField]
    private float curSpeed;
    [SerializeField]
    private float duration;
    [SerializeField]
    private float maxSpeed;
    [SerializeField]
    private AnimationCurve speedCurveBasedTime;
    private Sequence sequence;
    private bool usingTool;
    private bool mouseMove;
    [SerializeField]
    private bool enableBasedTime;
    private Vector3 prevTargetPos;

    public void OnToolUseStart()
    {
        usingTool = true;

        mouseMove = false;
        // Clearing mouseMove lets the next OnMouseMoveStart begin a fresh ramp.
        curSpeed = 0;
    }
    public void OnToolUseStop()
    {
        // The sequence is killed before curSpeed is zeroed so that a running tween cannot write
        // the speed back up.
        sequence?.Kill();

        curSpeed = 0;
    }
    public void OnMouseMoveStart()
    {
        if (!enableBasedTime) return;

        // The ramp starts only on the first mouse move of each tool use; later calls are ignored
        // until OnToolUseStart resets mouseMove.
        if (usingTool && !mouseMove)
        {
            mouseMove = true;
            curSpeed = 0;
            sequence?.Kill();

            sequence = DOTween.Sequence();
            // Tweens curSpeed from its current 0 to maxSpeed over duration seconds, shaped by
            // speedCurveBasedTime.
            sequence.Append(DOTween.To(() => curSpeed, x => curSpeed = x, maxSpeed, duration).SetEase(speedCurveBasedTime));
            sequence.Play();
        }
    }

    #endregion
}
