/*
 * Lets the player drag the zoom knob to rotate it within an euler range, with the input mapping
 * chosen by camera view. In the Top and Right views the knob follows where the mouse ray meets a
 * plane through it, keeping the grab offset. In other views a screen-space drag along the knob
 * axis blends between the min and max rotations. Input pauses while the cap is on or the view is
 * Forward, and a Reached lens ends the drag.
 */
using UnityEngine;
using UnityEngine.Events;

using Antique.Utils.Extensions;

public class ZoomKnobRotation : MonoBehaviour
{
    [SerializeField]
    private PartCameraCap cap = null;
    /// <summary>
    /// Rotation from the grab direction to the knob's rotation at press time, so the knob does not
    /// snap to the mouse.
    /// </summary>
    private Quaternion offset = Quaternion.identity;
    [SerializeField]
    private Transform targetTransform = null;
    [SerializeField]
    private Transform axisTransform = null;
    [SerializeField]
    private Vector3 minEulerAngle;
    [SerializeField]
    private Vector3 maxEulerAngle;
    private Camera cam = null;
    public Vector3 localUpwards = new Vector3(0f, 1f, 0f);

    private bool mouseEnter = false;
    private bool drag = false;
    private Plane plane;
    [SerializeField]
    private CameraLens lens = null;


    /// <summary>
    /// Screen press point and a point offset from it along the knob axis; together they define the
    /// drag direction and scale.
    /// </summary>
    private Vector2 firstPos;
    private Vector2 targetPos;

    [SerializeField]
    private UnityEvent<float> onDragRotation = null;

    [SerializeField]
    private UnityEvent onRotationStart = null;
    [SerializeField]
    private UnityEvent onRotationEnd = null;

    /// <summary>
    /// Keeps onRotationStart to one call per drag; cleared on release and when the lens reaches its
    /// end.
    /// </summary>
    private bool rotationStart = false;

    private UnityEngine.InputSystem.InputAction clickedAction = null;

    private void Start()
    {
        this.cam = Camera.main;
        this.clickedAction = InputManager.Instance.GetInputAction(KeyActionType.Clicked);
    }
    private void LateUpdate()
    {
        if (this.cap.IsTriggered || this.camState == CheckPartDirection.CameraInteractionState.Forward) return;

        // Invokes the end event and clears the drag on every frame the lens stays at its limit, so
        // listeners must accept repeated calls.
        if (this.lens.Reached)
        {
            this.onRotationEnd?.Invoke();
            this.rotationStart = this.drag = false;
            return;
        }

        if (this.camState == CheckPartDirection.CameraInteractionState.Top ||
            this.camState == CheckPartDirection.CameraInteractionState.Right)
        {
            this.GetInput_Rotate();
        }
        else
        {
            this.Screen_Rotate();
        }
    }

    #region rotation type
    private void Screen_Rotate()
    {
        if (this.clickedAction.WasPressedThisFrame() && this.mouseEnter)
        {
            this.firstPos = InputManager.Instance.MousePosition;

            // Projects a point 0.3 units along the knob's forward axis to screen space; the
            // difference gives the on-screen axis direction and length used as the drag scale.
            Vector2 firstScreenPos = this.cam.WorldToScreenPoint(this.axisTransform.position);
            Vector2 plus = (Vector2)this.cam.WorldToScreenPoint(this.axisTransform.position + this.axisTransform.forward * 0.3f) - firstScreenPos;

            this.targetPos = this.firstPos + plus;

            this.drag = true;
        }
        else if (this.drag && this.clickedAction.WasReleasedThisFrame())
        {
            this.rotationStart = this.drag = false;

            this.onRotationEnd?.Invoke();
        }


        if (this.drag)
        {
            Vector2 curPos = InputManager.Instance.MousePosition;

            float dist = DistanceToTarget(this.firstPos, this.targetPos, curPos);

            // Maps -1..1 to 0..1 for the blend; e.g. -0.5 gives 0.25, and the press point itself
            // gives the midpoint 0.5. The Back view mirrors the result.
            dist = (dist * 0.5f) + 0.5f;

            if(this.camState == CheckPartDirection.CameraInteractionState.Back)
            {
                dist = 1f - dist;
            }

            Quaternion min = Quaternion.Euler(minEulerAngle);
            Quaternion max = Quaternion.Euler(maxEulerAngle);

            Quaternion first = targetTransform.localRotation;

            targetTransform.localRotation = Quaternion.Lerp(min, max, dist);

            float rotationAmount = Mathf.Abs(first.eulerAngles.y - targetTransform.localRotation.eulerAngles.y);

            if (!this.rotationStart && rotationAmount > 0)
            {
                this.rotationStart = true;
                this.onRotationStart?.Invoke();
            }

            this.onDragRotation?.Invoke(rotationAmount);
        }
    }

    /// <summary>
    /// targetPos 방향 벡터에서 첫 위치에서 현재 위치 까지의 길이값을 반환하는 함수입니다.
    /// </summary>
    /// <param name="first"></param>
    /// <param name="target"></param>
    /// <param name="cur"></param>
    /// <returns>targetPos 방향 기준 -1 ~ 1의 값</returns>
    private float DistanceToTarget(Vector2 first, Vector2 target, Vector2 cur)
    {
        // Crossing the perpendicular of a with b gives minus the projection of b onto a, so the
        // result is -(a·b)/|a|². E.g. a=(10,0) and b=(5,0) give -0.5, and movement beyond one axis
        // length clamps to the limit.
        Vector2 a = target - first;
        Vector2 normalA = new Vector2(-a.y, a.x).normalized;

        Vector2 b = cur - first;

        return Mathf.Clamp((normalA.x * b.y - normalA.y * b.x) / a.magnitude, -1f, 1f);
    }
    private void GetInput_Rotate()
    {
        var upwards = this.axisTransform.TransformDirection(this.localUpwards);

        if (this.clickedAction.WasPressedThisFrame() && this.mouseEnter)
        {
            if (this.camState == CheckPartDirection.CameraInteractionState.Top)
            {
                // Top drags on a plane through the knob facing its up axis; Right uses a plane
                // facing forward, shifted 0.2 units along that axis.
                this.plane = new Plane(this.axisTransform.up, this.targetTransform.position);
            }
            else if (this.camState == CheckPartDirection.CameraInteractionState.Right)
            {
                this.plane = new Plane(this.axisTransform.forward, this.targetTransform.position + this.axisTransform.forward * 0.2f);
            }

            var dir = (this.GetHitPoint() - this.targetTransform.position).normalized;

            Quaternion first = this.targetTransform.rotation;
            Quaternion rot = Quaternion.LookRotation(dir, upwards);

            // Stores how the knob was turned relative to the press direction so Rotate can apply
            // it again.
            this.offset = Quaternion.Inverse(rot) * first;

            this.drag = true;
        }
        else if (this.drag && this.clickedAction.WasReleasedThisFrame())
        {
            this.rotationStart = this.drag = false;
            this.onRotationEnd?.Invoke();
        }

        if (this.drag && this.clickedAction.IsPressed())
        {
            this.Rotate();
        }
    }
    private void Rotate()
    {
        var upwards = this.axisTransform.TransformDirection(this.localUpwards);

        var hitPoint = this.GetHitPoint();

        // A zero vector is treated as no valid hit, and the frame is skipped.
        if (hitPoint.sqrMagnitude == 0)
        {
            return;
        }

        var first = this.targetTransform.localRotation;

        var dir = (hitPoint - this.targetTransform.position).normalized;
        var rot = Quaternion.LookRotation(dir, upwards) * this.offset;

        // Applies the unclamped world rotation first so its local euler angles can be read and
        // clamped to the limits.
        this.targetTransform.rotation = rot;

        var localEuler = this.targetTransform.localEulerAngles;

        var table = Rotation.ClampEulerAngles(localEuler, minEulerAngle, maxEulerAngle);

        this.targetTransform.localRotation = Quaternion.Euler(table);

        var rotationAmount = Mathf.Abs(first.eulerAngles.y - Quaternion.Euler(table).eulerAngles.y);
        if (!this.rotationStart && rotationAmount > 0)
        {
            this.rotationStart = true;
            this.onRotationStart?.Invoke();
        }

        this.onDragRotation?.Invoke(rotationAmount);
    }
    private Vector3 GetHitPoint()
    {
        var ray = this.cam.ScreenPointToRay(InputManager.Instance.MousePosition);

        // Returns the point at the distance Plane.Raycast outputs; for a ray parallel to the plane
        // that distance is 0, which gives the ray origin.
        this.plane.Raycast(ray, out float value);

        return ray.GetPoint(value);
    }
    #endregion
    #region Event
    public void OnMouseEnterObject()
    {
        this.mouseEnter = true;
    }

    public void OnMouseExitObject()
    {
        this.mouseEnter = false;
    }
    private CheckPartDirection.CameraInteractionState camState;
    /// <summary>
    /// Changing the view cancels a drag in progress, so the new mode starts from a fresh press.
    /// </summary>
    public void OnChangeCamState(CheckPartDirection.CameraInteractionState state)
    {
        this.drag = false;

        this.camState = state;
    }
    #endregion
}
