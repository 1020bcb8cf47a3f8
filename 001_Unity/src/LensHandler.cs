/*
 * Turns the zoom knob's local Y angle into lens movement each frame unless the camera cap is on.
 * Past the positive threshold the lens retracts, and past the negative one it extends. The first
 * frame past a threshold starts the lens moving, and progress is added only once the knob has
 * stayed there longer than minTime. Returning inside the threshold stops the lens and resets the
 * timer.
 */
using UnityEngine;

public class LensHandler : MonoBehaviour
{
    [SerializeField]
    private CameraLens cameraLens;
    [SerializeField]
    private PartCameraCap cameraCap = null;

    [SerializeField]
    private Transform knobTransform = null;

    [SerializeField]
    private float speed = 1f;
    [SerializeField]
    private float minTime = 0.3f;
    [SerializeField]
    private float targetKnobAngleY = 27.8f;
    [SerializeField]
    private float maxKnobAngleY = 27.8f;

    [SerializeField]
    private POP.Sound.AudioEvent maxRotateAE;

    private float prevAngle;
    private float timer;
    private bool isTargetAngle;

    private bool CanRotate => this.isTargetAngle && this.timer > this.minTime;

    private void Update()
    {
        if (this.cameraCap.IsTriggered) return;

        float y = this.knobTransform.localEulerAngles.y;
        // Maps the 0..360 euler value into -180..180, so 350 becomes -10.
        if (y >= 180) y -= 360;

        this.MoveLens(y);
        CheckIsMax(y);
    }

    private void MoveLens(float y)
    {
        if (this.isTargetAngle)
        {
            timer += Time.deltaTime;
        }

        if (y > this.targetKnobAngleY)
        {
            if (this.cameraLens.Progress > 0f)
            {
                if (!this.isTargetAngle)
                {
                    this.cameraLens.SetMoving(true);
                    this.isTargetAngle = true;
                }
                else if (this.CanRotate)
                {
                    this.cameraLens.AddProgress(-this.speed * Time.deltaTime);
                }
            }
        }
        else if (y < -this.targetKnobAngleY)
        {
            if (this.cameraLens.Progress < 1f)
            {
                if (!this.isTargetAngle)
                {
                    this.cameraLens.SetMoving(true, true);
                    this.isTargetAngle = true;
                }
                else if (this.CanRotate)
                {
                    this.cameraLens.AddProgress(this.speed * Time.deltaTime);
                }
            }
        }
        else
        {
            this.SetRotateInactive();
        }
    }

    private void CheckIsMax(float y)
    {
        // Plays the limit sound once when the magnitude crosses maxKnobAngleY from below, e.g. 20
        // then 30 with a max of 27.8; holding above the max does not repeat it.
        if (Mathf.Abs(this.prevAngle) < maxKnobAngleY && Mathf.Abs(y) > maxKnobAngleY)
        {
            AudioManager.Instance.Play(maxRotateAE);
        }

        this.prevAngle = y;
    }

    /// <summary>
    /// Acts only if a threshold was entered, so the lens is not told to stop on every idle frame.
    /// </summary>
    private void SetRotateInactive()
    {
        if (this.isTargetAngle)
        {
            this.isTargetAngle = false;
            this.cameraLens.SetMoving(false);
            this.timer = 0f;
        }
    }
}
