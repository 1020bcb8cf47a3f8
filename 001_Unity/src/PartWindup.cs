/*
 * Turns mouse circling over a music box's wind-up part into stored wind and plays it back. While
 * the button is held over it, MouseWindingRoutine adds forward mouse rotation to storedAngle each
 * fixed step and rotates the target. On release it starts music for a duration proportional to the
 * stored angle. Update then calls UnwindStep each frame, which turns the target back and spins the
 * drum and record until storedAngle reaches zero and the music stops.
 */
using System.Collections;
using System.Collections.Generic;
using UnityEngine;
using UnityEngine.Events;
using Antique.Utils.Extensions;
using UnityEngine.Serialization;
using UnityEngine.UI;

public class PartWindup : MonoBehaviour, IAntiquePart
{
    /// <summary>
    /// Caps each wind step in degrees, scaled by rotateSpeedCurve at the current wind fraction; it
    /// is not the total limit.
    /// </summary>
    [SerializeField] private float windupMaxAngle = 2f;
    [SerializeField] private float maxMusicPlayTime = 8f;
    [SerializeField] private float playDurationPer360 = 1f;
    [SerializeField] private float drumRotationSpeed = 60f;
    [SerializeField] private float lpRotationSpeed = 60f;
    [SerializeField] private Transform targetTransform;
    [SerializeField] private Transform wheelTransform;
    [SerializeField] private Transform lpTransform;
    [SerializeField] private AnimationCurve rotateSpeedCurve;
    [SerializeField] private RingStick[] ringSticks;
    [SerializeField] private Animation maxAnimation;

    private Camera cam;
    private bool mouseEnter;

    private const string MAX_ANIM_NAME = "Anim_Antique_MusicBox_WindUp_Max";

    private bool playingMusic;
    
    [SerializeField] private UnityEvent<float> onRotate;
    [SerializeField] private UnityEvent onRotateStop;
    [SerializeField] private UnityEvent onMaxRotation;
    [SerializeField] private UnityEvent<float> onMusicStart;
    [SerializeField] private UnityEvent onMusicStop;

    private UnityEngine.InputSystem.InputAction clickedAction;

    private Coroutine windingCoroutine;

    private bool isWinding;

    private float storedAngle;

    private const float FORCE_ROTATION = 70f;

    /** for active sticky on */
    public void On() { }

    /** for active sticky off */
    public void Off() { }

    private void Start()
    {
        cam = Camera.main;
        clickedAction = InputManager.Instance.GetInputAction(KeyActionType.Clicked);
    }

    private void Update()
    {
        if (clickedAction.WasPressedThisFrame() && mouseEnter == true)
        {
            if (windingCoroutine != null) StopCoroutine(windingCoroutine);
            windingCoroutine = StartCoroutine(MouseWindingRoutine());
        }

        if (playingMusic == false)
            return;

        UnwindStep();
    }

    private IEnumerator MouseWindingRoutine()
    {
        isWinding = true;
        float lastAngle = GetAngle();
        // Total storable degrees: 8 s at 1 s per turn gives 2880.
        float maxWindup = maxMusicPlayTime * 360f / playDurationPer360;
        bool max = false;
        while (clickedAction.IsPressed() == true)
        {
            if (storedAngle >= maxWindup)
            {
                onRotate?.Invoke(0);
                // onRotateStop and onMaxRotation fire once per hold, while onRotate(0) keeps
                // reporting no movement as long as the limit holds.
                if (max == false)
                {
                    onRotateStop?.Invoke();
                    onMaxRotation?.Invoke();
                }
                max = true;
                yield return new WaitForFixedUpdate();
                continue;
            }

            float angle = GetAngle();
            float angleDelta = angle - lastAngle;
            float t = storedAngle / maxWindup;
            float speed = windupMaxAngle * rotateSpeedCurve.Evaluate(t);
            // Only forward winding counts, because backward motion clamps to 0. Crossing the ±180
            // seam of GetAngle gives a delta near ±360, which becomes 0 or speed.
            angleDelta = Mathf.Clamp(angleDelta, 0, speed);
            
            if (angleDelta > 0)
            {
                targetTransform.Rotate(0, angleDelta, 0);
                storedAngle += angleDelta;
                if (storedAngle > maxWindup)
                {
                    if (maxAnimation != null)
                    {
                        maxAnimation?.Play(MAX_ANIM_NAME);
                    }
                }
            }

            lastAngle = angle;
            onRotate?.Invoke(angleDelta);
            yield return new WaitForFixedUpdate();
        }
        isWinding = false;
        if (max == false)
        {
            onRotateStop?.Invoke();
        }

        // One step can push storedAngle past maxWindup, so it is clamped here; 1 degree or less
        // starts no music.
        storedAngle = Mathf.Clamp(storedAngle, 0, maxWindup);
        if (storedAngle > 1)
        {
            // Plays playDurationPer360 seconds per stored turn: 720 degrees at 1 s per turn gives
            // 2 s, the same time UnwindStep takes to unwind them.
            SetMusicPlaying(true, playDurationPer360 * (storedAngle / 360));
        }
        windingCoroutine = null;
    }

    private Vector3 GetRayPlaneIntersection(Ray ray, Plane plane)
    {
        plane.Raycast(ray, out float rayDistance);
        Vector3 intersectionPoint = ray.GetPoint(rayDistance);

        return intersectionPoint;
    }

    private float GetAngle()
    {
        // The angle is measured on a camera-facing plane through a point 0.45 units along the
        // target's up, from camera up around the view direction, and lies between -180 and 180.
        var pos = targetTransform.position + (targetTransform.up * 0.45f);
        Vector3 dir = (cam.transform.position - pos).normalized;
        Plane plane = new Plane(dir, pos);
        Ray ray = cam.ScreenPointToRay(InputManager.Instance.MousePosition);
        Vector3 mousePos = GetRayPlaneIntersection(ray, plane);

        return Vector3.SignedAngle(cam.transform.up, mousePos - pos, -cam.transform.forward);
    }

    public void OnMouseEnterObject()
    {
        mouseEnter = true;
    }

    public void OnMouseExitObject()
    {
        mouseEnter = false;
    }

    private void SetMusicPlaying(bool play, float playDuration = 0)
    {
        playingMusic = play;
        if (play == true)
        {
            onMusicStart?.Invoke(playDuration);
        }
        else
        {
            onMusicStop?.Invoke();
        }

        SetRingStickAnimation(play);
        if (play == false)
        {
            // Clearing storedAngle on stop ends any leftover unwinding.
            storedAngle = 0;
        }
    }

    private void SetRingStickAnimation(bool playAnimation)
    {
        for (int i = 0; i < ringSticks.Length; i++)
        {
            if (playAnimation == true)
            {
                ringSticks[i]?.StartAnimation();
            }
            else
            {
                ringSticks[i]?.StopAnimation();
            }
        }
    }

    private void UnwindStep()
    {
        // While winding, the music events and ring sticks stop but playingMusic stays true, so
        // unwinding resumes after release unless SetMusicPlaying restarts it.
        if (isWinding == true)
        {
            if (playingMusic == true)
            {
                onMusicStop?.Invoke();
                SetRingStickAnimation(false);
            }
            return;
        }
        // Unwinds one turn per playDurationPer360 seconds, capped by what is left: at 1 s per turn
        // and 60 fps, about 6 degrees a frame.
        float angle = Time.deltaTime * (360f / playDurationPer360);
        angle = Mathf.Min(angle, storedAngle);
        if (angle > 0)
        {
            if (isWinding == false)
                targetTransform.Rotate(-Vector3.up * angle);
            wheelTransform.Rotate(Vector3.right * drumRotationSpeed * Time.deltaTime);
            lpTransform.Rotate(Vector3.up * lpRotationSpeed * Time.deltaTime);
        }
        storedAngle -= angle;
        if (storedAngle <= 0)
        {
            SetMusicPlaying(false);
        }
    }

    public void OnForceRotateOnClear()
    {
        // On clear, more than 70 stored degrees are cut to 70 and the target is set to a local yaw
        // of 70, which shortens the remaining playback.
        if (storedAngle > FORCE_ROTATION)
        {
            targetTransform.localEulerAngles = new Vector3(0, FORCE_ROTATION, 0);
            storedAngle = FORCE_ROTATION;
        }
    }
}
