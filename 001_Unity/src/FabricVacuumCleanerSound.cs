/*
 * Plays the fabric vacuum cleaner's motor sounds: a start clip, then a loop attached to
 * targetTransform, then a stop clip. The select flag decides whether a motor start plays the start
 * clip first or goes straight to the loop. It is set by OnSelect and at creation, and cleared by
 * OnExit and after one full start. Coroutines cancelled with StopAllCoroutines keep a delayed loop
 * from starting after the motor has been stopped.
 */
using System.Collections;
using POP.Sound;
using UnityEngine;

public class FabricVacuumCleanerSound : MonoBehaviour
{
    [SerializeField] private AudioEvent motorEvt;
    [SerializeField] private AudioEvent motorStartEvt;
    [SerializeField] private AudioEvent motorStopEvt;

    [SerializeField] private Transform targetTransform;

    /// <summary>
    /// True means the next motor start plays the full start clip; after that one start, later
    /// starts go straight to the loop.
    /// </summary>
    bool select = true;

    [SerializeField] private float startOffset;

    AudioPlayer motorAudioPlayer;
    AudioPlayer motorStartAudioPlayer;

    public void OnSelect()
    {
        select = true;
    }

    public void OnExit()
    {
        select = false;
    }

    public void OnMotorSoundStart()
    {
        // A start clip still playing means a repeated start is ignored.
        if (motorStartAudioPlayer)
        {
            return;
        }

        if (select)
        {
            StopAllCoroutines();

            motorStartAudioPlayer = SerializedMonoSingleton<AudioManager>.Instance.Play(motorStartEvt);
            StartCoroutine(MotorDelay());

            // Drops any running loop so MotorDelay can create a fresh one after the start clip.
            if (motorAudioPlayer != null)
            {
                motorAudioPlayer?.Stop();
                motorAudioPlayer = null;
            }

            select = false;
        }
        else
        {
            MotorLoopPlay();
        }
    }

    public void OnMotorPickUp()
    {
        StopAllCoroutines();
        motorStartAudioPlayer = SerializedMonoSingleton<AudioManager>.Instance.Play(motorStartEvt);
        StartCoroutine(MotorDelay());

        if (motorAudioPlayer != null)
        {
            motorAudioPlayer?.Stop();
            motorAudioPlayer = null;
        }
    }

    IEnumerator MotorDelay()
    {
        yield return new WaitForSeconds(motorStartAudioPlayer.Source.clip.length + startOffset);

        motorStartAudioPlayer = null;

        MotorLoopPlay();
    }

    private void MotorLoopPlay()
    {
        // Creates the loop only when none exists, so repeated calls never stack loops.
        if (motorAudioPlayer == null)
        {
            motorAudioPlayer = SerializedMonoSingleton<AudioManager>.Instance.Play(motorEvt);
            motorAudioPlayer.SetTarget(targetTransform);
        }
    }

    private void MotorLoopStop()
    {
        if (motorAudioPlayer)
        {
            motorAudioPlayer?.Stop();
            motorAudioPlayer = null;
        }
    }

    public void OnMotorSoundEnd()
    {
        StopAllCoroutines();

        if (motorStartAudioPlayer)
        {
            motorStartAudioPlayer?.Stop();
            motorStartAudioPlayer = null;
        }

        // The stop clip plays only if the loop was reached; ending during the start clip stays
        // silent.
        if (motorAudioPlayer != null)
        {
            SerializedMonoSingleton<AudioManager>.Instance.Play(motorStopEvt);
        }

        MotorLoopStop();

    }

    /// <summary>
    /// Same teardown as OnMotorSoundEnd, but without the stop clip.
    /// </summary>
    public void PaintEnd()
    {
        StopAllCoroutines();

        if (motorStartAudioPlayer)
        {
            motorStartAudioPlayer?.Stop();
            motorStartAudioPlayer = null;
        }

        MotorLoopStop();
    }

    private void OnDestroy()
    {
        MotorLoopStop();
        
        if (motorStartAudioPlayer)
        {
            motorStartAudioPlayer?.Stop();
        }
    }
}
