/*
 * Drum pad part that, when switched on or off, plays a click, a press animation and a light flash.
 * Calls arriving within delayTime seconds of the last press are ignored. The press coroutine plays
 * the pressed clip and lights the pad if the power part is triggered, otherwise it raises
 * onPressed_lightOff. It then waits out the clip plus pressDuration, plays the released clip and
 * fades the glow.
 */
using System.Collections;
using System.Collections.Generic;
using UnityEngine;
using POP.Sound;

public class PartDrumPad : MonoBehaviour, IAntiquePart
{
    bool animationPlaying = false;
    [SerializeField] MaterialEmissionController emissionController;
    [SerializeField] AntiquePart power;

    [SerializeField] float pressDuration;
    
    [SerializeField] Animation buttonAnimation;
    [SerializeField] AnimationClip pressedClip;
    [SerializeField] AnimationClip releasedClip;

    [SerializeField] AudioEvent clickAE;
    [SerializeField] AudioEvent lightAE;

    [SerializeField]
    private UnityEngine.Events.UnityEvent onPressed_lightOn;
    [SerializeField]
    private UnityEngine.Events.UnityEvent onPressed_lightOff;

    [SerializeField] float delayTime;
    float timer;

    public void On()
    {
        // On and Off act the same way, so every toggle counts as one press.
        if (timer <= 0)
            AnimationStart();
    }

    public void Off()
    {
        if (timer <= 0)
            AnimationStart();
    }

    private void Update()
    {
        // The timer keeps falling below zero, which is harmless because it is only compared with
        // zero.
        timer -= Time.deltaTime;
    }

    public void AnimationStart()
    {   
        animationPlaying = true;
        StartCoroutine(PressRoutine());

        // AnimationStart is public, and calling it directly skips the cooldown check in On and
        // Off.
        timer = delayTime;

        SerializedMonoSingleton<AudioManager>.Instance.Play(clickAE);
    }

    private void LightOn()
    {
        if (power.Triggered)
        {
            SerializedMonoSingleton<AudioManager>.Instance.Play(lightAE);
            emissionController.GlowStart();

            // The lightOn event fires only when the power part is on; otherwise the lightOff event
            // fires instead.
            onPressed_lightOn?.Invoke();
        }
        else
        {
            onPressed_lightOff?.Invoke();
        }
    }

    private void LightOff()
    {
        if (power.Triggered)
        {
            emissionController.GlowFadeOut();
        }
    }

    IEnumerator PressRoutine()
    {
        // Stopping first makes a new press restart from the pressed clip.
        buttonAnimation.Stop();
        buttonAnimation?.Play(pressedClip.name);

        LightOn();

        // For example, a 0.2-second clip plus a pressDuration of 0.3 holds the pad down for 0.5
        // seconds.
        yield return new WaitForSeconds(pressedClip.length + pressDuration);

        buttonAnimation?.Play(releasedClip.name);

        LightOff();

        yield return new WaitForSeconds(releasedClip.length);

        animationPlaying = false;
    }
}
