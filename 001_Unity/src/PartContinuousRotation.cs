/*
 * Spins a set of transforms about a fixed local axis while switched on, and eases the spin speed
 * up and down instead of starting or stopping it abruptly. On and Off only flip a flag and start
 * or stop a sound, handing its player to listeners. Update does the rest each frame: it moves a
 * shared multiplier toward 1 or 0 and scales the rotation by it.
 */
using UnityEngine;
using UnityEngine.Events;
using POP.Sound;

public class PartContinuousRotation : MonoBehaviour, IAntiquePart
{
    [SerializeField] private Transform[] rotatedTransforms;
    [SerializeField] private float speed = 180.0f;
    [SerializeField] private Vector3 eulerDirection = Vector3.zero;
    [SerializeField] private bool reverse;
    /// <summary>
    /// Lerp rate per second: each frame covers deltaTime times this share of the gap. For example,
    /// 0.016 × 2 = 0.032 of the remaining distance per frame.
    /// </summary>
    [SerializeField] private float multiplierLerpT;
    /// <summary>
    /// Current speed factor between 0 and 1. Update is the only code that changes it.
    /// </summary>
    private float multiplier;

    [SerializeField] private AudioEvent ae_loop;
    [SerializeField] private UnityEvent<AudioPlayer> onPlayLoopAE;
    [SerializeField] private UnityEvent onStopLoopAE;
    private AudioPlayer audioPlayer;
    
    private bool triggered;

    public void Off()
    {
        triggered = false;
        
        audioPlayer?.Stop();
        audioPlayer = null;
        
        onStopLoopAE?.Invoke();
    }

    public void On()
    {    
        triggered = true;

        audioPlayer = SerializedMonoSingleton<AudioManager>.Instance.Play(ae_loop);
        
        onPlayLoopAE?.Invoke(audioPlayer);
    }

    private void Update()
    {
        if (triggered)
        {
            if (multiplier < 0.995f)
            {
                // The 0.995 and 0.005 bounds stop the lerp once the value is close enough, because
                // a lerp toward a target never lands on it exactly.
                multiplier = Mathf.Lerp(multiplier, 1.0f, Time.deltaTime * multiplierLerpT);
            }
        }
        else
        {
            if (multiplier > 0.005f)
            {
                multiplier =  Mathf.Lerp(multiplier, 0.0f, Time.deltaTime * multiplierLerpT);
            }
        }
        
        if (multiplier > 0)
        {
            var dir = eulerDirection;
            if (reverse)
            {
                dir = -eulerDirection;
            }
            
            foreach (var rotatedTransform in rotatedTransforms)
            {
                // The turn in degrees per second is eulerDirection × speed × multiplier. For
                // example, direction (0,1,0), speed 180 and multiplier 1 give 180 degrees per
                // second about local Y.
                rotatedTransform.Rotate(dir * Time.deltaTime * speed * multiplier, Space.Self);
            }
        }
    }

    private void OnDestroy()
    {
        audioPlayer?.Stop();
        onStopLoopAE?.Invoke();
    }
}
