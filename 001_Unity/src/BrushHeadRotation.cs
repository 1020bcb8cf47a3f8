/*
 * Drives a brush-head animation from how the tool visual moves. Every checkInterval seconds it
 * samples the visual's displacement, projects it onto the visual's up and right axes and makes a
 * clamped target. Each frame it eases a smoothed value toward that target and writes it to two
 * animator floats. A target is produced only while the cursor overlaps an object and the tool is
 * in its Using state; otherwise the target is zero and the value eases back at backLerpSpeed.
 */
using UnityEngine;

public class BrushHeadRotation : MonoBehaviour
{
    [SerializeField, Range(0.01f, 30f)] private float lerpSpeed;
    private float timer;
    
    [Space]
    [SerializeField]
    private ToolBase target;
    
    private Vector3 prevPos;
    private Vector3 targetMovement;
    private Vector3 brushMovement;
    private Vector3 prevMovement;

    private int usingIdx;
    
    private Transform rotatedObj;
    
    [Space]
    [SerializeField] private Animator animator;

    private float localLerpSpeed;
    void Start()
    {
        usingIdx = (int)ToolStateName.Using;
        timer = checkInterval;
        rotatedObj = target.ToolVisualTrn;
        
        prevPos = rotatedObj.position;
        
        CleanManager.Instance.OnMouseOverlappedObject += OnMouseOverlapObject;
        CleanManager.Instance.OnMouseExitObject += OnMouseExitObject;

        brushMovement = Vector3.zero;
    }

    private void LateUpdate()
    {
        timer += Time.deltaTime;
        if (timer > checkInterval)
        {
            timer = 0f;
            Vector3 pos = rotatedObj.position;
            // dir points from the current position back to the previous one, so it is the reverse
            // of the motion.
            Vector3 dir = prevPos - pos;
            prevPos = pos;
            bool moving = dir.sqrMagnitude > 0f;
            
            targetMovement = Vector3.zero;
            Vector3 rotatePosUp = rotatedObj.up;
            Vector3 rotatePosRight = rotatedObj.right;

            if (calculateRotate && moving && target.FSM.CurStateIndex == usingIdx)
            {
                targetMovement =
                    new Vector3(Vector3.Dot(rotatePosUp, dir.normalized), Vector3.Dot(rotatePosRight, dir.normalized), 0);
                // Example: moving 0.05 along up gives dir of -0.05 along up, so with speed 10 the
                // target x is -0.5, clamped to length at most 1.
                targetMovement *= dir.magnitude * speed;
                targetMovement = Vector3.ClampMagnitude(targetMovement, 1f);
            }

            localLerpSpeed = moving ? lerpSpeed : backLerpSpeed;
            // When the last target and the current value point opposite ways, the easing is sped
            // up by oppositeDirMultiplier, 1.85 by default.
            if (Vector3.Dot(prevMovement, brushMovement) < 0)
                localLerpSpeed *= oppositeDirMultiplier;
            prevMovement = targetMovement;
        }
        
        brushMovement = Vector3.Lerp(brushMovement, targetMovement, localLerpSpeed * Time.deltaTime);
        brushMovement = Vector3.ClampMagnitude(brushMovement, 1f);
        
        // The components are swapped: the animator's X gets the right-axis term and Y gets the
        // up-axis term.
        animator.SetFloat("X", brushMovement.y);
        animator.SetFloat("Y", brushMovement.x);
        
    }

    [Header("Params")]
    [SerializeField] private float speed = 1f;
    [SerializeField, Range(0.01f, 30f)] private float backLerpSpeed = 1f;
    [SerializeField] private float checkInterval = 0.1f;
    [SerializeField, Range(0f, 5f)] private float oppositeDirMultiplier = 1.85f;

    private bool calculateRotate = true;
    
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
    }
}
