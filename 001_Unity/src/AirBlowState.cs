/*
 * Acts as the active blowing state of the air blow gun. Power rises along operationGraph over
 * upTime seconds and is written into the tool's PowerMultiplier. The tool's performance value then
 * drives particle rate and opacity, the animator's Charge value and onPowerChanged. The tool
 * visual is placed at the CleanManager mouse point, at the antique's depth plus compensation.
 * Whenever a full paintingTimeLimit has accumulated, a grid of hCount by wCount camera rays paints
 * wherever it hits antiqueLayer. Once power reaches threshold, UseAirBlowGun is called every
 * frame.
 */
using System;
using UnityEngine;
using UnityEngine.Rendering;

public class AirBlowState : BaseFillState
{
    [SerializeField, Range(0f, .5f)] float radius = .01f;
    /// <summary>
    /// PowerMultiplier must reach this value before the gun fires; at the default of 1, that
    /// requires operationGraph to output at least 1.
    /// </summary>
    [SerializeField, Range(0f, 1f)] private float threshold = 1f;
    /// <summary>
    /// Seconds for the timer to sweep the curve input from 0 to 1; with 1 second and 0.5 elapsed,
    /// the curve is read at 0.5.
    /// </summary>
    [SerializeField] float upTime = 1f;
    [SerializeField] int wCount;
    [SerializeField] int hCount;
    [SerializeField] float emission = 24f;
    [SerializeField] float maxOpacity = .75f;
    [SerializeField] Transform rayStartTrn;
    /// <summary>
    /// Grid extent: row i is offset height * i / hCount, so with hCount 4 and height 1 the rows sit
    /// at 0, 0.25, 0.5 and 0.75.
    /// </summary>
    [SerializeField] float width;
    [SerializeField] float height;
    [SerializeField] LayerMask antiqueLayer;
    Transform cursorTrn;
    Vector3 curMouse;
    [SerializeField] Transform meshDetectorTrn;
    [SerializeField] AnimationCurve operationGraph;
    private float operationTimer;
    [SerializeField] ParticleSystem airBlowEffect;
    [SerializeField] Animator animator;
    [SerializeField] AnimationCurve vfxCurve;
    AirBlowGun tool;
    [SerializeField] AirBlowSpeed airBlowSpeed;

    float farClipZ;
    /// <summary>
    /// Accumulates frame time between grid paints; the remainder is kept after each paint.
    /// </summary>
    float blowTimer;

    [SerializeField]
    private float zClipCompensation = 1f;
    
    [SerializeField]
    private UnityEngine.Events.UnityEvent<float> onPowerChanged;

    protected override void OnChildStart()
    {
        base.OnChildStart();
        // Helper transform created once and reused to pass each ray's origin and direction into
        // PaintOnRayHit.
        cursorTrn = new GameObject("AirBrushCursorTrn").transform;
        tool = Parent as AirBlowGun;
        considerMoveState = false;
        paintable = false;
        var emission = airBlowEffect.emission;
        // Emission starts at zero, so no particles appear until OnUpdate sets a rate.
        emission.rateOverTime = 0f;
        followCursorPosition = false;
        resetMaxSpeed = false;
    }

    protected override void OnChildEnter()
    {
        base.OnChildEnter();
        animator.SetTrigger("Start");
        this.Paint.ChangeBrush(Parent.BrushData);
        operationTimer = 0f;
        // Power and operationTimer restart at zero so each use climbs the curve from its start.
        tool.PowerMultiplier = 0f;
        curMouse = MonoSingleton<InputManager>.Instance.MousePosition;
        // The mesh detector follows the cursor during use; OnChildExit parents it back under the
        // tool visual.
        Parent.SetCursorFollow(meshDetectorTrn);
        MonoSingleton<CleanManager>.Instance?.ResetMaxSpeed();
    }

    protected override void OnChildExit()
    {
        MonoSingleton<InputManager>.Instance.VibrateStop();
        base.OnChildExit();
        var emission = airBlowEffect.emission;
        tool.PowerMultiplier = 0f;
        emission.rateOverTime = 0f;
        animator.SetTrigger("End");
        meshDetectorTrn.SetParent(Parent.ToolVisualTrn);
    }


    public override void OnUpdate()
    {
        base.OnUpdate();
        // The curve is evaluated before the timer advances, so the first frame reads it at input
        // 0.
        float cur = operationGraph.Evaluate(Mathf.Clamp01(operationTimer / upTime));
        operationTimer += Time.deltaTime;

        tool.PowerMultiplier = cur;

        // The value read back from the tool, rather than cur, drives the effects and the event.
        var p = tool.GetPerformance();
        CalculateVFXEmission(p);
        animator.SetFloat("Charge", p);
        onPowerChanged?.Invoke(p);
        farClipZ = Vector3.Distance(cam.transform.position,
                       MonoSingleton<GameManager>.Instance.CurrentAntique.transform.position) + zClipCompensation;
        FollowMousePoint();
        AirBlowPaint();

        // Firing repeats every frame while power stays at or above threshold.
        if (tool.PowerMultiplier >= threshold)
        {
            tool.UseAirBlowGun();
        }
    }

    void FollowMousePoint()
    {
        // Sets CleanManager's max speed from airBlowSpeed before reading the mouse point it
        // provides.
        MonoSingleton<CleanManager>.Instance.SetMaxSpeed(airBlowSpeed.CurSpeed);
        curMouse = MonoSingleton<CleanManager>.Instance.MousePoint;
        curMouse.z = farClipZ;
        Vector3 dest = cam.ScreenToWorldPoint(curMouse);
        Parent.ToolVisualTrn.position = dest;
    }

    /// <summary>
    /// Converts a screen position to world space at the depth computed in the latest update.
    /// </summary>
    public Vector3 CalculateCurrentWorldPos(Vector3 screenPosition)
    {
        screenPosition.z = farClipZ;
        return cam.ScreenToWorldPoint(screenPosition);
    }

    private void AirBlowPaint()
    {
        // With a limit of 0.1 at 60 fps, roughly six frames accumulate before one paint pass.
        if (blowTimer < Parent.BrushData.paintingTimeLimit)
        {
            blowTimer += Time.deltaTime;
            return;
        }

        blowTimer -= Parent.BrushData.paintingTimeLimit;
        this.Paint.ChangeBrush(tool.BrushData);
        // When hCount or wCount is 0 the loops do not run, so the divisions are never evaluated.
        for (int i = 0; i < hCount; i++)
        {
            for (int j = 0; j < wCount; j++)
            {
                var origin = rayStartTrn.position;
                origin += rayStartTrn.up * (height * ((float)i / hCount));
                origin += rayStartTrn.right * (width * ((float)j / wCount));

                // Each grid point is projected to the screen and re-cast from the camera, so the
                // rays start at the camera rather than running along rayStartTrn.forward.
                var screenPos = cam.WorldToScreenPoint(origin);
                var ray = cam.ScreenPointToRay(screenPos);
                RaycastHit hit;

                if (Physics.Raycast(ray, out hit, 10000, antiqueLayer))
                {
                    cursorTrn.position = ray.origin;
                    cursorTrn.forward = ray.direction;
                    Paint.PaintOnRayHit(hit, cursorTrn, cursorTrn.position, cursorTrn.forward, 10000f);
                }
            }
        }
    }

    void CalculateVFXEmission(float p)
    {
        var emission = airBlowEffect.emission;
        // Rate equals emission times vfxCurve(p); for example, 24 * 0.5 gives 12 particles per
        // second.
        emission.rateOverTime = this.emission * vfxCurve.Evaluate(p);
        var main = airBlowEffect.main;
        var col = main.startColor.color;
        // Alpha scales with power; p = 1 gives maxOpacity, 0.75 by default.
        col.a = p * maxOpacity;
        main.startColor = col;
    }

    #region Debug

    /// <summary>
    /// Draws each grid point's ray 3 units along rayStartTrn.forward, which is not the camera ray
    /// used for painting.
    /// </summary>
    private void OnDrawGizmos()
    {
        for (int i = 0; i < hCount; i++)
        {
            for (int j = 0; j < wCount; j++)
            {
                var origin = rayStartTrn.position;
                origin += rayStartTrn.up * (height * ((float)i / hCount));
                origin += rayStartTrn.right * (width * ((float)j / wCount));
                var ray = new Ray(origin, rayStartTrn.forward);
                Debug.DrawRay(ray.origin, ray.direction * 3, Color.blue);
            }
        }
    }

    #endregion
}
