/*
 * Drives a looping rotation sound and a tick sound for a dial through three callbacks used in
 * order: OnDialRotateStart starts the loop muted, OnRotate gets a signed angle each frame, and
 * OnDialRotateEnd stops the loop. Every angleCheckDuration seconds, OnRotate turns the movement
 * gathered since the last check into a target pitch and volume. On every call it eases the
 * player's real pitch and volume toward those targets. A separate total of absolute rotation plays
 * dialAngleAE each time it passes targetAngle.
 */
using UnityEngine;
using POP.Sound;

public class KnobSound : MonoBehaviour
{
    [SerializeField]
    private AudioEvent dialRotationAE;
    [SerializeField]
    private AudioEvent dialAngleAE;
    [SerializeField]
    private float targetAngle;
    [SerializeField]
    private float angleCheckDuration = 0.1f;
    [SerializeField]
    private float defaultAngle = 0.1f;
    [SerializeField]
    private Vector2 pitchMinMax = new Vector2(0, 1);
    [SerializeField]
    private Vector2 volumeMinMax = new Vector2(0, 1);

    [SerializeField]
    private float pitchLerp = 30f;
    [SerializeField]
    private float volumeLerp = 30f;
    private float rotTimer;
    private float curAngle;
    private float accAngle;
    private float targetPitch;
    private float targetVolume;
    private AudioPlayer rotateSoundPlayer;
    private bool rotating = false;

    public void OnDialRotateStart()
    {
        if (dialRotationAE)
        {
            // The loop starts at zero volume, so it is only heard once OnRotate raises
            // targetVolume.
            rotateSoundPlayer = SerializedMonoSingleton<AudioManager>.Instance.Play(dialRotationAE, transform.position);

            if (rotateSoundPlayer)
                rotateSoundPlayer.VolumeMultiplier = 0.0f;
        }
            

        rotating = true;
        // Starting the timer at the full duration makes the first OnRotate call run the pitch and
        // volume check at once, because any positive deltaTime pushes it past the limit.
        rotTimer = angleCheckDuration;
    }

    public void OnRotate(float angle)
    {
        // Without a running player (no dialRotationAE, or after OnDialRotateEnd), nothing is
        // tracked, and no tick sounds play either.
        if(rotateSoundPlayer == null) return;

        rotTimer += Time.deltaTime;
        // curAngle is scaled by deltaTime for the speed check, while accAngle sums raw absolute
        // input for the tick threshold.
        curAngle += angle * Time.deltaTime; 
        accAngle += Mathf.Abs(angle); 

        if (dialAngleAE != null
            && Mathf.Abs(accAngle) > targetAngle)
        {
            SerializedMonoSingleton<AudioManager>.Instance.Play(dialAngleAE);

            // Resetting to zero rather than subtracting drops any overshoot past targetAngle.
            accAngle = 0;
        }


        if(rotTimer > angleCheckDuration)
        {
            // 부동소수점 보정
            float _angle = Mathf.Abs(curAngle);
            if (_angle < 0.00001f) _angle = 0.0f;

            // Change Volume State //
            if (rotating && _angle <= 0)
            {   
                targetVolume = 0;
                rotating = false;
                rotateSoundPlayer.VolumeMultiplier = 0.0f;
            }
            else if(!rotating && _angle > 0)
            {
                rotating = true;
            }
            
            // Worked example: with defaultAngle 0.1 and deltaTime 0.02 the cap is 0.002, so a
            // _angle of 0.001 gives a ratio of 0.5 and sets the pitch halfway between
            // pitchMinMax.x and pitchMinMax.y.
            float t = Mathf.Clamp(_angle, 0f, defaultAngle * Time.deltaTime);
            targetPitch = Mathf.Lerp(pitchMinMax.x, pitchMinMax.y, t / (defaultAngle * Time.deltaTime));

            // The volume target is only raised while the dial moves; the stop branch above has
            // already set it to zero.
            if(_angle > 0)
                targetVolume = Mathf.Lerp(volumeMinMax.x, volumeMinMax.y, t / (defaultAngle * Time.deltaTime));

            rotTimer = 0.0f;
            curAngle = 0.0f;
        }

        if (rotateSoundPlayer)
        {
            // Mathf.Lerp clamps t, so deltaTime 0.02 times pitchLerp 30 moves 60% of the remaining
            // gap each call.
            rotateSoundPlayer.Source.pitch = Mathf.Lerp(rotateSoundPlayer.Source.pitch, targetPitch, Time.deltaTime * pitchLerp); ;
            rotateSoundPlayer.VolumeMultiplier = Mathf.Lerp(rotateSoundPlayer.VolumeMultiplier, targetVolume, Time.deltaTime * volumeLerp);
        }
    }

    public  void    OnDialRotateEnd()
    {
        rotateSoundPlayer?.Stop();
        rotateSoundPlayer = null;
        rotTimer = curAngle = 0.0f;
        rotating = false;
    }

    private void OnDestroy()
    {
        if(rotateSoundPlayer != null)
        {
            rotateSoundPlayer?.Stop();
        }
    }
}
