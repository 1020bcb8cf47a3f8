/*
 * Drives two pincette pivots with DOTween. Start records their local rotations, and Rotate and
 * ResetRotation tween away from or back to them. RotatePincettePivot aims each pivot at whatever a
 * short forward ray from its own ray transform hits on the barnacle layer.
 */
using DG.Tweening;
using UnityEngine;

public class PincetteRotation : MonoBehaviour
{
    [SerializeField] private LayerMask barnacleLayer;
    [SerializeField] private Transform leftRayTransform;
    [SerializeField] private Transform rightRayTransform;
    [SerializeField] private Transform leftPivot;
    [SerializeField] private Transform rightPivot;

    private Quaternion firstLeftRot;
    private Quaternion firstRightRot;
    
    void Start()
    {
        firstLeftRot = leftPivot.localRotation;
        firstRightRot = rightPivot.localRotation;
    }

    /// <summary>
    /// Both pivots snap to their recorded starting rotations first, so the tween always runs from
    /// the same pose to -3 and +3 degrees of local yaw rather than from wherever an earlier call
    /// left them.
    /// </summary>
    public void Rotate(float duration)
    {
        ResetRotation();

        leftPivot.DOLocalRotate(new Vector3(0f, -3f, 0), duration);
        rightPivot.DOLocalRotate(new Vector3(0f, 3f, 0f), duration);
    }
    
    public void RotatePincettePivot()
    {
        Vector3 leftHitPoint = GetLeftHitPoint();
        Vector3 rightHitPoint = GetRightHitPoint();
        Quaternion leftRotation = Quaternion.LookRotation(leftHitPoint == Vector3.zero ? leftHitPoint : leftHitPoint - leftPivot.position, leftPivot.up);
        Quaternion rightRotation = Quaternion.LookRotation(rightHitPoint == Vector3.zero ? rightHitPoint : rightHitPoint - rightPivot.position, rightPivot.up);
        leftPivot.rotation = leftRotation;
        rightPivot.rotation = rightRotation;
    }

    public void ResetRotation()
    {
        leftPivot.localRotation = firstLeftRot;
        rightPivot.localRotation = firstRightRot;
    }
    public void ResetRotation(float duration)
    {
        leftPivot.DOLocalRotateQuaternion(firstLeftRot, duration);
        rightPivot.DOLocalRotateQuaternion(firstRightRot, duration);
    }

    /// <summary>
    /// Casts one unit along the ray transform's forward axis against barnacleLayer only. A miss
    /// returns Vector3.zero, which RotatePincettePivot checks for.
    /// </summary>
    private Vector3 GetLeftHitPoint()
    {
        if(Physics.Raycast(leftRayTransform.position, leftRayTransform.forward, out RaycastHit hitInfo, 1, barnacleLayer))
        {
            return hitInfo.point;
        }

        return Vector3.zero;
    }
    
    private Vector3 GetRightHitPoint()
    {
        if(Physics.Raycast(rightRayTransform.position, rightRayTransform.forward, out RaycastHit hitInfo, 1, barnacleLayer))
        {
            return hitInfo.point;
        }

        return Vector3.zero;
    }
}
