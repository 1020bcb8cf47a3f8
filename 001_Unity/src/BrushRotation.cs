/*
 * Tilts the tool visual about its local Y axis from its recent movement while the brush tool is
 * selected and in its Using state. Every checkInterval seconds it samples the displacement,
 * projects it onto the visual's up and right axes into a clamped target, and snapshots the current
 * value. Each frame it blends from that snapshot toward the target and turns the up-axis term into
 * a Y angle. While the cursor is off an object the update stops, leaving the last angle in place.
 */
using UnityEngine;

public class BrushRotation : MonoBehaviour
{
    [SerializeField, Range(0.01f, 1f)] private float lerpSpeed;
    private float curLerpSpeed;
    private float timer;
    
    [Space]
    [SerializeField]
    private ToolBase target;
    
    private Vector3 prevPos;
    private Vector3 targetMovement;
    private Vector3 brushMovement;
    private Vector3 prevMovement;

    private bool selected = false;
    private int usingIdx;
    
    private Transform rotatedObj;
    
    private const ToolType TOOL_TYPE = ToolType.Brush;
    void Start()
    {
        usingIdx = (int)ToolStateName.Using;
        timer = checkInterval;
        rotatedObj = target.ToolVisualTrn;

        prevPos = rotatedObj.position;

        CleanManager.Instance.OnMouseOverlappedObject += OnMouseOverlapObject;
        CleanManager.Instance.OnMouseExitObject += OnMouseExitObject;

        // Selection arrives as a ToolType, so selected becomes true only after a Brush selection
        // event.
        EventManager<ToolType>.StartListening(EventName.OnToolSelected, OnToolSelected);
        brushMovement = Vector3.zero;
    }

    private void LateUpdate()
    {
        if(calculateRotate == false) return;
        timer += Time.deltaTime;
        if (timer >= checkInterval)
        {
            Vector3 pos = rotatedObj.position;
            // Reverse of the motion: the previous position minus the current one.
            Vector3 dir = prevPos - pos;
            prevPos = pos;
            timer = 0f;
            bool moving = dir.sqrMagnitude > 0f;
            
            targetMovement = Vector3.zero;
            Vector3 rotatePosUp = rotatedObj.up;
            Vector3 rotatePosRight = rotatedObj.right;

            if (calculateRotate && moving && selected && target.FSM.CurStateIndex == usingIdx)
            {
                targetMovement =
                    new Vector3(Vector3.Dot(rotatePosUp, dir.normalized), Vector3.Dot(rotatePosRight, dir.normalized), 0);
                targetMovement *= dir.magnitude * speed;
                targetMovement = Vector3.ClampMagnitude(targetMovement, 1f);
            }

            prevMovement = brushMovement;

            curLerpSpeed = moving ? lerpSpeed : backLerpSpeed;
        }
        
        // The blend fraction grows within the interval: with lerpSpeed 0.5 and a 0.1 s interval,
        // at 0.05 s the value is a quarter of the way from snapshot to target, and at most half by
        // the next sample. On the sampling frame the timer is 0, so the value equals the snapshot.
        brushMovement = Vector3.Lerp(prevMovement, targetMovement, (timer / checkInterval) * curLerpSpeed);
        brushMovement = Vector3.ClampMagnitude(brushMovement, 1f);

        Rotate(brushMovement.y);
    }

    private void OnToolSelected(ToolType tool)
    {
        if (tool == TOOL_TYPE)
        {
            selected = true;
            return;
        }

        selected = false;
    }

    private void Rotate(float value)
    {
        Vector3 temp;
        temp = rotatedObj.localEulerAngles;
        // Only Y is replaced; a value of 0.5 with maxRotation 90 gives 45 degrees.
        temp.y = value * maxRotation;
        rotatedObj.localEulerAngles = temp;
    }

    [Header("Params")]
    [SerializeField] private float speed = 1f;
    [SerializeField, Range(0.01f, 1f)] private float backLerpSpeed = 1f;
    [SerializeField] private float checkInterval = 0.1f;
    [SerializeField] private float maxRotation = 90f;

    bool calculateRotate = true;

    private void OnMouseExitObject(RaycastHit hitInfo)
    {
        calculateRotate = false;
    }

    private void OnMouseOverlapObject(RaycastHit hitInfo)
    {
        calculateRotate = true;
    }

    private void OnDestroy()
    {
        if (MonoSingleton<CleanManager>.Instance)
        {
            MonoSingleton<CleanManager>.Instance.OnMouseExitObject -= OnMouseExitObject;
        }

        EventManager<ToolType>.StopListening(EventName.OnToolSelected, OnToolSelected);
    }
}
