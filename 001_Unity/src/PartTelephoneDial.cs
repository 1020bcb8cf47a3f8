/*
 * Lets the player drag a telephone dial around its axis and turns the drag into a dialed number.
 * LateUpdate runs a small state machine over drag, canRotate and released. A press on the hovered
 * dial starts a drag, and holding rotates the dial by the mouse's angle change on the dial plane.
 * Reaching the end stop or letting go ends the drag through StopRotate. Once canRotate is false,
 * RotateAuto turns the dial back home, and AllowRotate then plays the completion clip, reports the
 * number through onDialInput and re-enables input. Nothing moves while the telephone is calling.
 */
using System;
using System.Collections;
using UnityEngine;
using UnityEngine.Events;
using UnityEngine.InputSystem;
using Mathf = UnityEngine.Mathf;
using Random = UnityEngine.Random;
using Vector3 = UnityEngine.Vector3;

public class PartTelephoneDial : MonoBehaviour, IAntiquePart
{
    [SerializeField] private Transform target;
    [SerializeField] private Transform axisTransform;
    [SerializeField] private float lerpSpeed = 1.0f;

    [SerializeField] private Vector3 destinationDir;
    [SerializeField] private Vector3 numberStartDir;
    
    private Vector3 prevDirection;
    private bool hasPrevDirection;
    private Plane plane;

    /// <summary>
    /// targetAngle is the yaw of destinationDir from world forward, and numberOffsetAngle is the
    /// yaw difference from numberStartDir to it; both feed the end-stop and number math.
    /// </summary>
    private float targetAngle;
    private float numberOffsetAngle;
    private float startAngle;
    private float totalAngle;
    /// <summary>
    /// A press whose start angle lies strictly between -50 and -35 degrees is ignored and starts no
    /// drag.
    /// </summary>
    private readonly Vector2 DISABLED_ANGLE_RANGE = new Vector2(-50, -35);
    private Quaternion offset = Quaternion.identity;
    private bool canRotate = true;
    private Camera cam;
    private UnityEngine.InputSystem.InputAction clickedAction;

    private bool mouseEnter;
    private bool drag;
    /// <summary>
    /// Set on the first held frame of a drag and cleared only by EnablePressAfterDelay or a
    /// zero-travel release, so no new drag can begin while a turn is still settling.
    /// </summary>
    private bool released;
    private bool animationCoroutine;
    private bool rotateStart;

    public Vector3 localUpwards = new Vector3(0, 1, 0);

    private int number;

    private string COMPLETE_ANIM = "Anim_Antique_Telephone_DialRotateComplete";
    private string ROTATE_START_ANIM = "Anim_Antique_Telephone_DialRotateStart";
    
    [SerializeField] private TelephoneSound telephoneSound;
    [SerializeField] private Animation animation;
    [SerializeField] private Animation rootAnimation;
    [SerializeField] private float rotateDelay;

    [SerializeField] private UnityEvent<int> onDialInput;
    
    [SerializeField] private UnityEvent onDialRotateStart;
    [SerializeField] private UnityEvent<float> onDialRotate;
    [SerializeField] private UnityEvent onDialRotateEnd;
    [SerializeField] private UnityEvent onReachMaxRotation;
    
    [SerializeField] private UnityEvent onDialInPlaceStart;
    [SerializeField] private UnityEvent onDialInPlaceComplete;

    /** for active sticky on */
    public void On() { }

    /** for active sticky off */
    public void Off() { }

    private void Start()
    {
        cam = Camera.main;
        clickedAction = InputManager.Instance.GetInputAction(KeyActionType.Clicked);
        targetAngle = Vector3.SignedAngle(Vector3.forward, destinationDir, Vector3.up);
        numberOffsetAngle = targetAngle - Vector3.SignedAngle(Vector3.forward, numberStartDir, Vector3.up);
    }

    private void LateUpdate()
    {
        // if telephone is currently calling, don't move dials
        if (telephoneSound.Calling)
            return;
        
        var axis = axisTransform.TransformDirection(localUpwards);
        if (mouseEnter && !released && canRotate && clickedAction.WasPressedThisFrame())
        {
            Quaternion localRotation = target.rotation;
            Quaternion axisLocalRotation = Quaternion.LookRotation((GetHitPoint() - target.position).normalized, axis);
            totalAngle = 0f;
            // totalAngle is reset only here, so the previous drag's value survives through
            // StopRotate, RotateAuto and AllowRotate.
            startAngle = Antique.Utils.Extensions.Rotation.GetAngle(localRotation, axisLocalRotation);

            if (startAngle > DISABLED_ANGLE_RANGE.x && startAngle < DISABLED_ANGLE_RANGE.y)
                return;

            offset = Quaternion.Inverse(axisLocalRotation) * localRotation;
            
            drag = true;
        }
        else if (drag && clickedAction.WasReleasedThisFrame())
        {
            StopRotate(false);
        }
        else if (canRotate && drag && clickedAction.IsPressed())
        {
            released = true;

            if (CheckRotation() == true)
            {
                StopRotate(true);
                return;
            }
            
            RotateDial(axis);
        }
        else if (!canRotate)
        {
            RotateAuto();
        }
    }

    private bool CheckRotation()
    {
        // The allowed travel is targetAngle - startAngle when positive, otherwise that value plus
        // 360: target 90 and start 10 allow 80 degrees, while target 30 and start 60 allow 330.
        if ((targetAngle - startAngle) > 0)
        {
            return totalAngle > (targetAngle - startAngle);
        }
        else
        {
            return totalAngle > 360 - (startAngle - targetAngle);
        }
    }

    private void RotateDial(Vector3 upwards)
    {
        var hitPoint = GetHitPoint();
        // The hit point counts as missing only when it is exactly the world origin.
        if (hitPoint.sqrMagnitude == 0)
            return;
        var myPos = target.position;

        Vector3 direction;
        var currentDirection = (hitPoint - myPos);

        currentDirection = Vector3.ProjectOnPlane(currentDirection.normalized, upwards);
        direction = currentDirection.normalized;
        
        // The first sample after a press only records a direction, so rotation begins on the
        // following frame.
        if (hasPrevDirection == false)
        {
            prevDirection = direction;
            hasPrevDirection = true;
            return;
        }
        
        // The step is the signed angle from the previous to the current mouse direction on the
        // dial plane, so dragging backwards gives a negative step that turns the dial back and
        // lowers totalAngle.
        float baseRotationAngle = Vector3.SignedAngle(prevDirection, direction, upwards);
        float rotationAngle = totalAngle + baseRotationAngle;
        float maxRotationAngle = (targetAngle - startAngle) > 0 ? (targetAngle - startAngle) : 360 - (startAngle - targetAngle);

        // A step that would reach the end stop is not applied; the drag ends there instead.
        if (rotationAngle >= maxRotationAngle)
        {
            StopRotate(true);
            return;
        }

        // onDialRotateStart fires on the first forward step; backward steps before it still rotate
        // the dial but report no onDialRotate.
        if (!rotateStart && baseRotationAngle > 0)
        {
            rotateStart = true;
            onDialRotateStart?.Invoke();
        }
            
        target.Rotate(upwards, baseRotationAngle);
    
        totalAngle = rotationAngle;
        prevDirection = direction;
        
        if (rotateStart)
        {
            onDialRotate?.Invoke(baseRotationAngle);
        }
    }

    private void RotateAuto()
    {
        Vector3 rotationEuler = target.localRotation.eulerAngles;
        Vector3 desiredEuler = new Vector3(0, 0, 0);
        float delta = Mathf.DeltaAngle(rotationEuler.y, desiredEuler.y);
        // Home is a local yaw within 0.1 degrees of 0; while canRotate stays false, AllowRotate is
        // called here every frame.
        if(Mathf.Abs(rotationEuler.y - desiredEuler.y) < 0.1f)
        {
            // 본래 위치로 돌아온 후 입력 가능하도록 함
            if (canRotate == false)
            {
                AllowRotate();
            }
            return;
        }
        else
        {
            // Both branches aim below the current yaw, so the dial returns by decreasing yaw
            // rather than by the shortest way. At y = 30, delta is -30 and the target is 0. At y =
            // 300, delta is 60 and the target is 240, recomputed each frame until y drops under
            // 180.
            if (delta < 0)
            {
                desiredEuler.y = rotationEuler.y + delta;
            }
            else if (delta >= 0)
            {
                desiredEuler.y = rotationEuler.y - delta;
            }
        }
        
        Quaternion desiredRot = Quaternion.Euler(desiredEuler);
        // RotateTowards moves at most lerpSpeed * deltaTime degrees per frame.
        target.localRotation = Quaternion.RotateTowards(target.localRotation, desiredRot,lerpSpeed * Time.deltaTime);
    }

    private Vector3 GetHitPoint()
    {
        Vector3 axis = axisTransform.TransformDirection(localUpwards);
                
        // The drag plane passes through axisTransform and has the dial axis as its normal; the
        // mouse ray's point on it is returned.
        plane = new Plane(axis, axisTransform.transform.position);

        var ray = cam.ScreenPointToRay(InputManager.Instance.MousePosition);
        plane.Raycast(ray, out var distance);
        return ray.GetPoint(distance);
    }

    /** OnMouseEnter에서 호출됨. */
    public void OnMouseEnterObject()
    {
        mouseEnter = true;
    }

    public void OnMouseExitObject()
    {
        mouseEnter = false;
    }

    private void StopRotate(bool animation)
    {
        // Without an active drag this does nothing, so a release after the end stop has already
        // ended the drag is ignored.
        if (!drag) return;

        if (rotateStart)
        {
            onDialRotateEnd?.Invoke();
        }
        
        if (animation)
        {
            rootAnimation?.Play(ROTATE_START_ANIM);
            StartCoroutine(EnablePressAfterDelay());
            onReachMaxRotation?.Invoke();
            // Travel past the offset is counted in 45-degree steps and clamped to 1..7. With
            // numberOffsetAngle 20 and totalAngle 120, 100 / 45 truncates to 2, giving 3; travel
            // short of the offset yields 1.
            number = Mathf.Clamp((int)((totalAngle - numberOffsetAngle) / 45.0f) + 1, 1, 7);
        }
        else
        {
            // An early release never dials a number. With no travel, control goes straight to
            // RotateAuto, and AllowRotate, seeing under 5 degrees, re-enables input without
            // dialing.
            number = -1;
            if (totalAngle< 0.01f)
            {
                released = false;
                canRotate = false;
            }
            else
            {
                StartCoroutine(EnablePressAfterDelay());
            }
        }

        rotateStart = false;
        drag = false;
        prevDirection = Vector3.zero;
        hasPrevDirection = false;
    }

    /**
     * 본래 위치로 돌아온 후 입력 가능하도록 함
     */
    private void AllowRotate()
    {
        // Turns of 5 degrees or less re-enable input directly, without the completion clip or
        // onDialInput.
        if (totalAngle > 5)
        {
            // While ReleaseAfterAnimation runs, canRotate stays false, so RotateAuto keeps calling
            // this method; the flag limits the clip and events to one run per turn.
            if (!animationCoroutine)
            {
                StartCoroutine(ReleaseAfterAnimation());
                animation?.Play(COMPLETE_ANIM);

                onDialInPlaceComplete?.Invoke();
                // dial 로직
                if (!TelephoneHiddenMessage.IsHiddenMessageActive)
                {
                    if (number > 0)
                    {
                        onDialInput?.Invoke(number);
                    }
                    else
                    {
                        onDialInput?.Invoke(-1);
                    }
                }
            }
        }
        else
        {
            canRotate = true;
        }
    }

    private IEnumerator EnablePressAfterDelay()
    {
        // Waits for the rotate-start clip plus rotateDelay, then hands the dial to RotateAuto by
        // clearing canRotate.
        yield return new WaitForSeconds(rootAnimation.GetClip(ROTATE_START_ANIM).length);
        yield return new WaitForSeconds(rotateDelay);
        if (totalAngle > 5)
        {
            onDialInPlaceStart?.Invoke();
        }
        canRotate = false;
        released = false;
    }

    private IEnumerator ReleaseAfterAnimation()
    {
        animationCoroutine = true;
        // Input returns only once the completion clip has finished.
        yield return new WaitForSeconds(animation.GetClip(COMPLETE_ANIM).length);
        animationCoroutine = false;
        canRotate = true;
    }

    private void OnDrawGizmosSelected()
    {
        // Draws numberStartDir in blue and destinationDir in red, both in the target's local
        // space.
        Gizmos.color = Color.blue;
        Gizmos.DrawLine(target.transform.position, target.transform.position + target.TransformDirection(numberStartDir));
        Gizmos.color = Color.red;
        Gizmos.DrawLine(target.transform.position, target.transform.position + target.TransformDirection(destinationDir));
    }
}
