/*
 * Drives the telephone sounds from handset and dial callbacks. Picking up starts a wait tone; each
 * completed dial input stops it and restarts a call timer. Update then plays the call sound once
 * the handset has been open for five seconds since the last input with no turn in between, unless
 * the hidden-message number matches. While the dial turns, OnRotate plays a tick for each
 * graduation of accumulated angle. It also steers the pitch and volume of a rotation loop from how
 * far the dial moved over short windows. The wait and call loops fade out after loopSoundMaxTime
 * through one shared fade coroutine, and putting the handset down stops them.
 */
using System.Collections;
using UnityEngine;
using UnityEngine.Events;
using POP.Sound;

public class TelephoneSound : MonoBehaviour
{
    [SerializeField] private AudioEvent pickUpAE;
    [SerializeField] private AudioEvent putAE;
    [SerializeField] private AudioEvent dialInputAE;
    [SerializeField] private AudioEvent waitForInputAE;
    [SerializeField] private AudioEvent callAE;
    [SerializeField] private AudioEvent inPlaceLoopAE;
    [SerializeField] private AudioEvent inPlaceCompleteAE;
    [SerializeField] private AudioEvent dialRotationAE;
    [SerializeField] private AudioEvent graduationAE;

    /// <summary>
    /// Seconds after the last dial input before the call sound starts.
    /// </summary>
    private const float CALL_MAX_TIME = 5.0f;

    [SerializeField] private float angleCheckDuration = 0.1f;
    [SerializeField] private float defaultAngle = 0.1f;
    [SerializeField] private Vector2 pitchMinMax = new Vector2(0.0f, 1.0f);
    [SerializeField] private Vector2 volumeMinMax = new Vector2(0.0f, 1.0f);
    [SerializeField] private float graduation = 30.0f;
    [SerializeField] private float loopSoundMaxTime = 5.0f;
    [SerializeField] private float loopSoundFadeTime = 5.0f;
    
    private Coroutine loopFadeCoroutine;

    [SerializeField] private UnityEvent<AudioPlayer> onWaitSoundStart;
    [SerializeField] private UnityEvent onWaitSoundStop;
    [SerializeField] private UnityEvent<AudioPlayer> onCallSoundStart;
    [SerializeField] private UnityEvent onCallSoundStop;

    [SerializeField] private TelephoneHiddenMessage hiddenMessage;
    
    /// <summary>
    /// totalAngle accumulates absolute angle for graduation ticks. curAngle and rotTimer describe
    /// the current measuring window.
    /// </summary>
    private float totalAngle;
    private float rotTimer;
    private float curAngle;

    private float targetPitch;
    private float targetVolume;

    private AudioPlayer waitForInputPlayer;
    private AudioPlayer callPlayer;
    private AudioPlayer inPlacePlayer;
    private AudioPlayer rotateSoundPlayer;

    /// <summary>
    /// A non-null call player is the only sign that a call is under way; CallCalculate relies on it
    /// to start the call just once.
    /// </summary>
    public bool Calling => callPlayer != null;

    private bool open;
    private bool inputEnd;
    private bool rotating;
    private float callTimer;

    private void Update()
    {
        CallCalculate();
    }

    private void CallCalculate()
    {
        // inputEnd is cleared whenever the dial starts turning, so the timer only runs between a
        // finished input and the next turn.
        if (callPlayer == null && open && inputEnd)
        {
            callTimer += Time.deltaTime;
            // While the hidden-message number matches, this branch never fires, which leaves that
            // case to the hidden-message component.
            if (callTimer > CALL_MAX_TIME && hiddenMessage.IsInputCorrectNumber() == false)
            {
                StopLoopFadeCoroutine();
                StopAudioPlayer(waitForInputPlayer);
                waitForInputPlayer = null;

                onWaitSoundStop?.Invoke();
                
                callPlayer = SerializedMonoSingleton<AudioManager>.Instance.Play(callAE, transform.position);
                loopFadeCoroutine = StartCoroutine(LoopFadeCoroutine(callPlayer));
                onCallSoundStart?.Invoke(callPlayer);
                
                StopAudioPlayer(rotateSoundPlayer);
                StopAudioPlayer(inPlacePlayer);
            }
        }
    }

    public void OnDialRotateStart()
    {
        rotateSoundPlayer = SerializedMonoSingleton<AudioManager>.Instance.Play(dialRotationAE, transform.position);
        if (rotateSoundPlayer)
        {
            // The loop starts silent; OnRotate raises its volume only once the dial actually
            // moves.
            rotateSoundPlayer.VolumeMultiplier = 0.0f;
        }

        rotating = true;
        inputEnd = false;
    }

    public void OnRotate(float angle)
    {
        rotTimer += Time.deltaTime;
        curAngle += angle * Time.deltaTime;
        // angle is scaled by deltaTime for the window measure but added unscaled to the tick
        // total.
        totalAngle += Mathf.Abs(angle);

        // At most one tick per call, and the remainder is kept. For example, a total of 25 plus 10
        // reaches 35, plays a tick and leaves 5.
        if (totalAngle >= graduation)
        {
            totalAngle -= graduation;
            SerializedMonoSingleton<AudioManager>.Instance.Play(graduationAE, transform.position);
        }
        
        // Speed is judged over windows of angleCheckDuration seconds rather than per frame, and
        // the window is reset after each judgement.
        if (rotTimer > angleCheckDuration)
        {
            float absAngle = Mathf.Abs(curAngle);

            // Near-zero movement over a window counts as stopped and silences the loop at once.
            // Any movement in a later window marks the dial as rotating again.
            if (rotating == true && absAngle <= 1e-05f)
            {
                targetVolume = 0.0f;
                rotating = false;

                if (rotateSoundPlayer)
                {
                    rotateSoundPlayer.VolumeMultiplier = 0.0f;
                }
            }
            else if (rotating == false && absAngle > 1e-05f)
            {
                rotating = true;
            }
            
            // Window movement is capped at defaultAngle × deltaTime and turned into a ratio from 0
            // to 1. At the cap, pitch and volume reach pitchMinMax.y and volumeMinMax.y; half the
            // cap gives their midpoints.
            float calcAngle = Mathf.Clamp(absAngle, 0.0f, defaultAngle * Time.deltaTime);
            targetPitch = Mathf.Lerp(pitchMinMax.x, pitchMinMax.y, calcAngle / (defaultAngle * Time.deltaTime));

            // Below 0.01 the previous target volume is kept.
            if (absAngle >= 0.01f)
            {
                targetVolume = Mathf.Lerp(volumeMinMax.x, volumeMinMax.y, calcAngle / (defaultAngle * Time.deltaTime));
            }

            rotTimer = 0.0f;
            curAngle = 0.0f;
        }

        if (rotateSoundPlayer)
        {
            // Pitch and volume glide toward their targets on every call. At 60 fps, deltaTime × 30
            // covers half the gap per frame.
            rotateSoundPlayer.Source.pitch = Mathf.Lerp(rotateSoundPlayer.Source.pitch, targetPitch, Time.deltaTime * 30.0f);
            rotateSoundPlayer.VolumeMultiplier = 
                Mathf.Lerp(rotateSoundPlayer.VolumeMultiplier, targetVolume, Time.deltaTime * 30.0f);
        }
    }

    public void OnDialRotateEnd()
    {
        rotateSoundPlayer?.Stop();
        rotateSoundPlayer = null;
        
        // Clearing the accumulators makes the next turn start its tick count and speed window from
        // zero.
        rotTimer = totalAngle = curAngle = 0.0f;
        rotating = false;
    }

    public void OnDialInput(int number)
    {
        if (open == false)
        {
            return;
        }
        
        // Negative numbers are ignored, so they neither play a digit sound nor restart the call
        // timer.
        if (number < 0)
        {
            return;
        }
            
        var player = SerializedMonoSingleton<AudioManager>.Instance.Play(dialInputAE, transform.position);
        // Pitch is 1.05946 squared for each step above 1. Number 1 plays at pitch 1, 2 at about
        // 1.122 and 3 at about 1.26.
        player.Source.pitch = Mathf.Pow(1.05946f, (number - 1) * 2.0f);

        StopLoopFadeCoroutine();
        StopAudioPlayer(waitForInputPlayer);
        waitForInputPlayer = null;
        onWaitSoundStop?.Invoke();
        
        // Marks the input as finished and restarts the five-second call countdown in
        // CallCalculate.
        inputEnd = true;
        callTimer = 0.0f;
    }

    public void DialInPlaceStart()
    {
        // No in-place loop is started once the call sound is playing.
        if (callPlayer == null)
        {
            inPlacePlayer = SerializedMonoSingleton<AudioManager>.Instance.Play(inPlaceLoopAE, transform.position);
        }
    }

    public void DialInPlaceComplete()
    {
        if (inPlacePlayer)
        {
            StopAudioPlayer(inPlacePlayer);
        }
        inPlacePlayer = null;
        
        SerializedMonoSingleton<AudioManager>.Instance.Play(inPlaceCompleteAE, transform.position);
    }

    public void OnPickUp()
    {
        SerializedMonoSingleton<AudioManager>.Instance.Play(pickUpAE, transform.position);
        waitForInputPlayer = SerializedMonoSingleton<AudioManager>.Instance.Play(waitForInputAE, transform.position);
        // One fade coroutine handle is shared by the wait and call loops. The call path stops the
        // running fade before starting its own.
        loopFadeCoroutine = StartCoroutine(LoopFadeCoroutine(waitForInputPlayer));
        onWaitSoundStart?.Invoke(waitForInputPlayer);
        open = true;
    }

    public void OnPut()
    {
        SerializedMonoSingleton<AudioManager>.Instance.Play(putAE, transform.position);

        StopLoopFadeCoroutine();
        StopAudioPlayer(waitForInputPlayer);
        StopAudioPlayer(callPlayer);
        
        onWaitSoundStop?.Invoke();
        onCallSoundStop?.Invoke();
        
        waitForInputPlayer = callPlayer = null;

        // Clearing open stops CallCalculate and makes OnDialInput ignore input until the next
        // pick-up.
        open = inputEnd = false;
    }

    private void StopAudioPlayer(AudioPlayer player)
    {
        if (player != null)
        {
            player.Stop();
        }
    }

    private IEnumerator LoopFadeCoroutine(AudioPlayer player)
    {
        // The loop plays at full multiplier for loopSoundMaxTime. Its volume multiplier then falls
        // linearly from 1 to about 0 over loopSoundFadeTime, and the player itself keeps running.
        yield return new WaitForSeconds(loopSoundMaxTime);

        var fadeTimer = loopSoundFadeTime;
        while (fadeTimer >= 0.0f)
        {
            fadeTimer -= Time.deltaTime;
            player.VolumeMultiplier = fadeTimer / loopSoundFadeTime;
            yield return null;
        }
    }

    private void StopLoopFadeCoroutine()
    {
        if (loopFadeCoroutine != null)
        {
            StopCoroutine(loopFadeCoroutine);
        }

        loopFadeCoroutine = null;
    }

    private void OnDestroy()
    {
        StopAudioPlayer(waitForInputPlayer);
        StopAudioPlayer(callPlayer);
        StopAudioPlayer(inPlacePlayer);
        StopAudioPlayer(rotateSoundPlayer);
    }
}
