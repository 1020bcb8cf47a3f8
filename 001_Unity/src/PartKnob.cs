/*
 * Lets the user turn a knob by dragging, within limits given as Euler angles, and reports the turn
 * through UnityEvents. Raycast picks the mode. When true, the knob follows where the mouse ray
 * hits a plane through it. When false, mouse travel on screen maps to a 0 to 1 position between
 * the limits. A drag starts only when the Clicked action is pressed while mouseEnter is set by
 * OnMouseEnterObject. onRotationStart fires once when the rotation first changes, onDragRotation
 * gets each frame's change, onDragRotationNormalized the position, and onRotationEnd fires on
 * release.
 */
using UnityEngine;
using UnityEngine.Events;
using Antique.Utils.Extensions;
using DG.Tweening;
using UnityEngine.InputSystem;

public class PartKnob : MonoBehaviour, IAntiquePart
{
    [SerializeField] private Transform targetTransform;    // 움직이는 물체의 Transform
    [SerializeField] private Transform axisTransform;
    [SerializeField] private Vector3 minEulerAngle;   // 움직이는 물체의 최소 회전 각도
    [SerializeField] private Vector3 maxEulerAngle;   // 움직이는 물체의 최대 회전 각도
    /// <summary>
    /// Normal of the drag plane in axisTransform's local space; SetPlane replaces it.
    /// </summary>
    [SerializeField] private Vector3 planeNormal;
    [SerializeField] private float snapAngle = 10;
    [SerializeField] private float snapDuration = 0.3f;
    Plane plane;
    private Quaternion offset = Quaternion.identity;
    Camera cam;
    bool mouseEnter;
    bool drag;

    public bool Raycast { get; set; } = true;
    [SerializeField]
    float distance;

    [SerializeField]
    Vector3 axis;
    public Vector3 Axis
    {
        get
        {
            return axis;
        }
        set
        {
            this.axis = value;
        }
    }
    Vector2 firstPos;
    Vector2 targetPos;
    float firstLerpValue;

    [SerializeField]
    UnityEvent<float> onDragRotation;
    [SerializeField]
    UnityEvent<float> onDragRotationNormalized;
    [SerializeField]
    UnityEvent onRotationStart;
    [SerializeField]
    UnityEvent onRotationEnd;

    bool rotationStart;
    InputAction clickedAction;

    public bool ReverseRotate { get; set; }

    public void On()
    {

    }
    public void Off()
    {

    }

    void Start()
    {
        cam = Camera.main;
        clickedAction = InputManager.Instance.GetInputAction(KeyActionType.Clicked);
        onRotationEnd.AddListener(OnRotateEnd);
        onRotationStart.AddListener(OnRotateStart);
    }
    void LateUpdate()
    {
        if (Raycast)
        {
            InputRotate();
        }
        else
        {
            InputScreenPos();
        }
    }
    void OnRotateEnd()
    {
        // Example with snapAngle 10: a local y of 355 folds to 5, which is under 10, so the knob
        // tweens back to zero over snapDuration.
        float t = Mathf.Abs(targetTransform.localEulerAngles.y);
        if(t > 180)
        {
            t = Mathf.Abs(360 - t);
        }

        if(t < snapAngle)
        {
            targetTransform.DOLocalRotate(Vector3.zero, snapDuration);
        }
    }
    void OnRotateStart()
    {
        // Stops a snap tween that is still running so it does not fight the new drag.
        targetTransform.DOKill();
    }
    void InputScreenPos()
    {
        if (clickedAction.WasPressedThisFrame() && mouseEnter)
        {
            firstPos = InputManager.Instance.MousePosition;
            Vector2 t = cam.WorldToScreenPoint(axisTransform.position);
            Vector2 t2 = cam.WorldToScreenPoint(axisTransform.position + axisTransform.TransformDirection(axis) * distance );

            // targetPos is the press point shifted by the on-screen image of axis times distance;
            // later mouse travel is measured against this offset.
            targetPos = firstPos + (t2 - t);

            drag = true;
            rotationStart = false;

            Quaternion min = Quaternion.Euler(minEulerAngle);
            Quaternion max = Quaternion.Euler(maxEulerAngle);
            max.eulerAngles = new Vector3(max.eulerAngles.x, max.eulerAngles.y + 360, max.eulerAngles.z);
            // Example: with limits 0 and 90 degrees about y and the knob at 45, the starting
            // factor is 0.5.
            firstLerpValue = CalculateLerpFactor(min, max, targetTransform.localRotation);
        }
        else if (drag && clickedAction.WasReleasedThisFrame())
        {
            onRotationEnd?.Invoke();
            drag = rotationStart = false;
        }
        if (drag)
        {
            Vector2 cur = InputManager.Instance.MousePosition;

            // Each frame adds the whole mouse travel since the press to the starting factor
            // instead of accumulating steps, then clamps to 0..1; on the press frame the travel is
            // zero, so the knob is set to the rotation firstLerpValue maps to.
            float lerpFactor = firstLerpValue;
            if (ReverseRotate)
            {
                lerpFactor -= DistanceToTarget(firstPos, targetPos, cur);
            }
            else
            {
                lerpFactor += DistanceToTarget(firstPos, targetPos, cur);
            }
            lerpFactor = Mathf.Clamp(lerpFactor, 0, 1);

            Quaternion min = Quaternion.Euler(minEulerAngle);
            Quaternion max = Quaternion.Euler(maxEulerAngle);
            max.eulerAngles = new Vector3(max.eulerAngles.x, max.eulerAngles.y + 360, max.eulerAngles.z);

            Quaternion last = targetTransform.localRotation;
            targetTransform.localRotation = Quaternion.Lerp(min, max, lerpFactor);
            // GetAngle gives the change from last frame's rotation, which drives onRotationStart
            // and onDragRotation.
            float angle = last.GetAngle(targetTransform.localRotation);

            if (!rotationStart && Mathf.Abs(angle) > 0)
            {
                rotationStart = true;
                onRotationStart?.Invoke();
            }
            onDragRotation?.Invoke(angle);
            onDragRotationNormalized?.Invoke(lerpFactor);
        }
    }
    float CalculateLerpFactor(Quaternion min, Quaternion max, Quaternion current)
    {
        float minMaxAngle = Quaternion.Angle(min, max);
        float currentToMinAngle = Quaternion.Angle(min, current);
        return currentToMinAngle / minMaxAngle;
    }
    ///<summary>
    ///회전 가능한 방향 중 가장 가까운 축(초기값: 마우스 이동 방향)으로부터 거리 구하기
    ///</summary>
    float DistanceToTarget(Vector2 first, Vector2 target, Vector2 cur)
    {
        // Returns minus the projection of the cursor's travel onto dir, as a share of dir's
        // length: dir (100,0) and travel (50,0) give -0.5, so moving toward targetPos lowers the
        // factor unless ReverseRotate flips the sign.
        Vector2 dir = target - first;
        Vector2 normalVec = new Vector2(-dir.y, dir.x).normalized;
        Vector2 orignVec = cur - first;
        float distance = (normalVec.x * orignVec.y - normalVec.y * orignVec.x) / dir.magnitude;
        return distance;
    }
    void InputRotate()
    {
        Vector3 vec = axisTransform.TransformDirection(Vector3.up);
        if (clickedAction.WasPressedThisFrame() && mouseEnter)
        {
            Quaternion original = targetTransform.rotation;

            Vector3 hitPoint = GetHitPoint();
            Vector3 direction = (hitPoint - targetTransform.position).normalized;
            Quaternion lookAtRotation = Quaternion.LookRotation(direction, vec);

            // With this offset, lookAt times offset gives back the original rotation while the hit
            // point stays put, so the knob does not jump when grabbed.
            offset = Quaternion.Inverse(lookAtRotation) * original;
            drag = true;
        }
        else if (drag && clickedAction.WasReleasedThisFrame())
        {
            drag = rotationStart = false;
            onRotationEnd?.Invoke();
        }
        if (drag && clickedAction.IsPressed())
        {
            Rotate();
        }
    }
    void Rotate()
    {
        Vector3 hitPoint = GetHitPoint();
        Vector3 vec = axisTransform.TransformDirection(Vector3.up);
        // A hit point exactly at the world origin counts as no hit, and the frame is skipped.
        if (hitPoint.sqrMagnitude == 0)
        {
            return;
        }

        Quaternion original = targetTransform.rotation;
        Quaternion originalLocal = targetTransform.localRotation;

        Vector3 direction = (hitPoint - targetTransform.position).normalized;
        Quaternion lookAtRotation = Quaternion.LookRotation(direction, vec) * offset;
        targetTransform.rotation = lookAtRotation;

        Vector3 euler = targetTransform.localEulerAngles;
        Vector3 clamped = targetTransform.localEulerAngles.ClampEulerAngles(minEulerAngle, maxEulerAngle);
        // When ClampEulerAngles changes the angles' squared length by under 0.0001, its result is
        // applied. Otherwise the z sign of the grab direction in axisTransform space is compared
        // with that of the previous forward. If they differ, the previous rotation is kept for
        // this frame.
        if (Mathf.Abs(euler.sqrMagnitude - clamped.sqrMagnitude) < 0.0001f)
        {
            targetTransform.localRotation = Quaternion.Euler(clamped);
        }
        else
        {
            Vector3 dirToAxisTran = axisTransform.InverseTransformDirection(direction);
            Vector3 originVec = originalLocal * Vector3.forward;

            if (dirToAxisTran.z * originVec.z < 0)
            {
                targetTransform.localRotation = originalLocal;
            }
            else
            {
                targetTransform.localRotation = Quaternion.Euler(clamped);
            }
        }

        float offsetAngle = original.GetAngle(targetTransform.rotation);

        if (!rotationStart && Mathf.Abs(offsetAngle) > 0)
        {
            rotationStart = true;
            onRotationStart?.Invoke();
        }

        onDragRotation?.Invoke(offsetAngle);

        Quaternion originMin = Quaternion.Euler(minEulerAngle);
        Quaternion originMax = Quaternion.Euler(maxEulerAngle);
        float totalAngleRange = Quaternion.Angle(originMin, originMax);
        // Example: limits 90 degrees apart and the knob 30 degrees from the minimum give 0.333;
        // the clamp holds the value in 0..1.
        float normalizedVal = Mathf.Clamp01(Quaternion.Angle(originMin, targetTransform.localRotation) / totalAngleRange);

        onDragRotationNormalized?.Invoke(normalizedVal);
    }
    Vector3 GetHitPoint()
    {
        plane = new Plane(axisTransform.TransformDirection(planeNormal), targetTransform.position);
        Ray mouseRay = cam.ScreenPointToRay(InputManager.Instance.MousePosition);
        // The point is taken rayDistance along the ray whatever Raycast returns, so a miss still
        // yields a point.
        plane.Raycast(mouseRay, out float rayDistance);

        return mouseRay.GetPoint(rayDistance);
    }
    public void OnMouseEnterObject()
    {
        mouseEnter = true;
    }
    public void OnMouseExitObject()
    {
        mouseEnter = false;
    }
    public void SetPlane(Vector3 dir)
    {
        planeNormal = dir;
    }
}
