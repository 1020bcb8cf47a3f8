/*
 * Plays rotation and drag sounds for the current antique, using clips taken from the selected
 * antique's data, with a default loop as fallback. Move start and end events drive a counted loop
 * player. Every check interval, its volume is set from how far the antique moved or turned since
 * the last sample. Drag and return events play one-shot clips, some of them gated by a random
 * percentage roll.
 */
using UnityEngine;
using POP.Sound;

public class AntiqueRotationSound : MonoBehaviour
{
    [SerializeField] private AudioEvent defaultLoopRotate;
    [SerializeField] private AudioEvent antiqueLoopAE;

    /// <summary>
    /// Chance, out of 100, that antiqueStartAE_1 plays on a drag or move start.
    /// </summary>
    [SerializeField, Range(0f, 100f)] private float randomPercentage = 50f;
    [SerializeField] private AudioEvent antiqueStartAE_1;

    [SerializeField, Range(0f, 100f)] private float randomPercentage_2 = 50f;
    [SerializeField] private AudioEvent antiqueStartAE_2;

    AudioPlayer loopAudioPlayer;

    /// <summary>
    /// Seconds between volume samples; the check is timer &gt; 0.1, so it fires on the first fixed
    /// step past that.
    /// </summary>
    private float checkInterval = 0.1f;

    [SerializeField] private float rotateLerpMax;
    [SerializeField] private float movementMax;

    private Vector3 AntiquePosition => MonoSingleton<GameManager>.Instance.CurrentAntique.transform.position;
    private Quaternion AntiqueRotation => MonoSingleton<GameManager>.Instance.CurrentAntique.transform.rotation;

    private Vector3 prevPosition;
    private Quaternion prevRotation;

    private float timer;

    /// <summary>
    /// Number of overlapping move starts. Only the first creates the loop, and only the matching
    /// last end stops it.
    /// </summary>
    private int stack = 0;

    private void Start()
    {
        AntiqueData antique = MonoSingleton<GameManager>.Instance.SelectedAntique;

        // These assignments replace any clips set in the Inspector, so an antique lacking a sound
        // leaves the field empty.
        antiqueLoopAE = antique.GetSound(AntiqueSoundType.Rot_Move_Loop);

        antiqueStartAE_1 = antique.GetSound(AntiqueSoundType.Rot_Move);
        antiqueStartAE_2 = antique.GetSound(AntiqueSoundType.Rot_Move_2);

        EventManager.StartListening(EventName.OnObjectMoveStart, OnMovementLoopStart);
        EventManager.StartListening(EventName.OnObjectMoveEnd, OnMovementLoopEnd);

        EventManager.StartListening(EventName.OnObjectMoveDragStart, OnMoveStart);
        EventManager.StartListening(EventName.OnObjectMoveToCenter, OnReturn);
    }

    private void FixedUpdate()
    {
        // Inside FixedUpdate, Time.deltaTime reports the fixed step.
        timer += Time.deltaTime;

        if (timer > checkInterval)
        {
            if (loopAudioPlayer)
            {
                float movement = (AntiquePosition - prevPosition).magnitude;

                float angle = Quaternion.Angle(AntiqueRotation, prevRotation);
                // Lerp clamps its fraction to 0–1, so with rotateLerpMax 10, a 5 degree turn gives
                // 0.5 and 20 degrees gives 1.
                float rotateValume = Mathf.Lerp(0f, 1f, angle / rotateLerpMax);

                float movementValume = Mathf.Lerp(0f, 1f, movement / movementMax);

                // The louder of moving and turning wins, so either one alone keeps the loop
                // audible.
                float target = Mathf.Max(movementValume, rotateValume);

                loopAudioPlayer.VolumeMultiplier = target;
            }

            // Sampled even with no loop playing, so the first interval after a start measures only
            // recent motion.
            prevPosition = AntiquePosition;
            prevRotation = AntiqueRotation;

            timer = 0f;
        }
    }

    public void OnDragStart()
    {
        PlayAudioEvent(antiqueStartAE_1, randomPercentage);
        PlayAudioEvent(antiqueStartAE_2, randomPercentage_2);
    }

    public void OnMoveStart()
    {
        PlayAudioEvent(antiqueStartAE_1, randomPercentage);
        PlayAudioEvent(antiqueStartAE_2, randomPercentage_2);
    }

    private void PlayAudioEvent(AudioEvent ae, float percentage)
    {
        if (ae && GetRandomResult(percentage))
        {
            SerializedMonoSingleton<AudioManager>.Instance.Play(ae);
        }
    }

    private bool GetRandomResult(float percentage)
    {
        // With percentage 50, a roll in [0, 100) passes about half the time; 0 never passes and
        // 100 always does.
        return Random.Range(0f, 100f) < percentage;
    }

    public void OnReturn()
    {
        if (antiqueStartAE_1)
        {
            SerializedMonoSingleton<AudioManager>.Instance.Play(antiqueStartAE_1);
        }
    }

    public void OnMovementLoopStart()
    {
        // Post-increment: only the call that finds the count at 0 starts a player; two starts
        // leave stack at 2.
        if (stack++ != 0) return;

        if (antiqueLoopAE)
        {
            loopAudioPlayer = SerializedMonoSingleton<AudioManager>.Instance.Play(antiqueLoopAE);
        }
        else
        {
            loopAudioPlayer = SerializedMonoSingleton<AudioManager>.Instance.Play(defaultLoopRotate);
        }
    }

    public void OnMovementLoopEnd()
    {
        // With stack 2, the first end leaves 1 and returns. An end with no start gives -1, is
        // clamped to 0, and returns without stopping anything.
        if (--stack != 0)
        {
            stack = Mathf.Clamp(stack, 0, 999);
            return;
        }

        if(loopAudioPlayer != null)
        {
            loopAudioPlayer?.Stop();
        }

        loopAudioPlayer = null;
    }

    private void OnDestroy()
    {
        EventManager.StopListening(EventName.OnObjectMoveStart, OnMovementLoopStart);
        EventManager.StopListening(EventName.OnObjectMoveEnd, OnMovementLoopEnd);

        EventManager.StopListening(EventName.OnObjectMoveDragStart, OnMoveStart);
        EventManager.StopListening(EventName.OnObjectMoveToCenter, OnReturn);
    }
}
