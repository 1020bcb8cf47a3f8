/*
 * Drives a two-stage lens extension from a progress value kept in 0..1 and plays the matching
 * movement sound. A caller first calls SetMoving to pick a direction and start the sound, then
 * feeds AddProgress each frame. AddProgress clamps the value, stops the sound at the end stop and
 * repositions both lens tubes. Reached tells callers when the active direction has hit its limit
 * during a move.
 */
using POP.Sound;
using UnityEngine;

public class CameraLens : MonoBehaviour
{
    [SerializeField]
    private Transform outside = null;
    [SerializeField]
    private Transform inside = null;

    /// <summary>
    /// Offset added to each tube's starting local position when that tube is fully extended.
    /// </summary>
    private readonly Vector3 MOVE_VECTOR = new Vector3(-0.3f, 0f, 0f);

    private Vector3 firstLocalPos_out = new();
    private Vector3 firstLocalPos_in = new();

    private LensDir dir = LensDir.None;

    [SerializeField]
    private float progress = 0f;
    public float Progress => this.progress;

    private bool moving = false;
    public bool Reached
    {
        // True only while moving and the current direction has hit its limit; the None direction
        // never counts as reached.
        get => (this.dir == LensDir.Up && this.progress >= 1f || this.dir == LensDir.Down && this.progress <= 0f) && this.moving;
    }
    [SerializeField]
    private POP.Sound.AudioEvent lensUpAE;
    [SerializeField]
    private POP.Sound.AudioEvent lensDownAE;
    AudioPlayer lensAudioPlayer = null;
    void Start()
    {
        this.firstLocalPos_out = this.outside.localPosition;
        this.firstLocalPos_in = this.inside.localPosition;
    }

    /// <summary>
    /// Stopping clears the direction and drops the player. Starting plays a sound only on the
    /// change from idle and only when there is room to move, so repeated calls while already moving
    /// do not restart it.
    /// </summary>
    public void SetMoving(bool moving, bool up = false)
    {
        this.dir = up ? LensDir.Up : LensDir.Down;

        if (!moving)
        {
            this.moving = moving;
            if (this.lensAudioPlayer != null) this.lensAudioPlayer.Stop();
            this.lensAudioPlayer = null;
            this.dir = LensDir.None;
            return;
        }

        if(!this.moving)
        {
            if(up && this.progress < 1f)
            {
                if (this.lensAudioPlayer != null) lensAudioPlayer.Stop();
                this.lensAudioPlayer = AudioManager.Instance.Play(this.lensUpAE);
            }
            else if(!up && this.progress > 0f)
            {
                if (lensAudioPlayer != null) lensAudioPlayer.Stop();
                this.lensAudioPlayer = AudioManager.Instance.Play(this.lensDownAE);
            }
        }

        this.moving = moving;
    }


    public void AddProgress(float value)
    {
        this.progress += value;
        this.progress = Mathf.Clamp01(this.progress);

        // Exact comparison holds because Clamp01 returns exactly 1 or 0 at the limits.
        if(this.dir == LensDir.Up && this.progress == 1f || this.dir == LensDir.Down && this.progress == 0f)
        {
            if (lensAudioPlayer != null) lensAudioPlayer.Stop();
            lensAudioPlayer = null;
        }

        this.UpdatePosition();
    }

    private void UpdatePosition()
    {
        // The outside tube moves over progress 0 to 0.5 and the inside over 0.5 to 1; e.g.
        // progress 0.75 gives outside 1 and inside 0.5.
        float outsideMultiProgress = Mathf.Clamp(this.progress, 0f, 0.5f) * 2f;
        float insideMultiProgress = Mathf.Clamp(this.progress - 0.5f, 0f, 0.5f) * 2f;

        this.outside.transform.localPosition = Vector3.Lerp(this.firstLocalPos_out, this.firstLocalPos_out + this.MOVE_VECTOR, outsideMultiProgress);

        this.inside.transform.localPosition = Vector3.Lerp(this.firstLocalPos_in, this.firstLocalPos_in + this.MOVE_VECTOR, insideMultiProgress);
    }

    enum LensDir
    {
        Up,
        Down,
        None
    }
}
