/*
 * Plays the typewriter handle's carriage return. The handle animation and sound start at once, and
 * after preDelay the carriage is sent back with its own movement sound, which stops when the
 * carriage arrives. A busy flag drops new requests until the clip's length has passed, so runs
 * from On and Off, which act the same, cannot overlap.
 */
using System.Collections;
using UnityEngine;
using UnityEngine.Events;
using POP.Sound;

public class PartTypewriterHandle : MonoBehaviour, IAntiquePart
{
    [SerializeField] private Animation handleAnimation;
    [SerializeField] private float preDelay = 0.5f;
    
    [SerializeField] private AnimationClip carriageReturnClip;
    [SerializeField] private TypewriterCarriage carriage;
    
    [SerializeField] private AudioEvent handleWorkAE;
    [SerializeField] private AudioEvent carriageMoveAE;
    [SerializeField] private UnityEvent onHandleWork;

    private AudioPlayer carriageMovePlayer;

    private bool animationPlaying;

    public void On()
    {
        if (animationPlaying)
        {
            return;
        }

        StartCoroutine(StartAnimation());
    }

    public void Off()
    {
        if (animationPlaying)
        {
            return;
        }

        StartCoroutine(StartAnimation());
    }

    private IEnumerator StartAnimation()
    {
        animationPlaying = true;
        handleAnimation?.Play(carriageReturnClip.name);

        SerializedMonoSingleton<AudioManager>.Instance.Play(handleWorkAE);
        
        onHandleWork?.Invoke();
        
        yield return new WaitForSeconds(preDelay);

        carriageMovePlayer = SerializedMonoSingleton<AudioManager>.Instance.Play(carriageMoveAE);
       
        // ResetMovement runs this callback when the carriage arrives, or right away if it is
        // already home; either way the movement sound stops.
        carriage.ResetMovement(() => {
           if (carriageMovePlayer != null)
            {
                carriageMovePlayer?.Stop();
            }
        });

        // Waits out the rest of the clip, so the lockout lasts max(clip length, preDelay). For
        // example, a 1.2 s clip with a 0.5 s preDelay waits 0.7 s more here.
        var remainTime = Mathf.Max(0.0f, carriageReturnClip.length - preDelay);
        yield return new WaitForSeconds(remainTime); 
        animationPlaying = false;
    }

    private void OnDestroy()
    {
        if (carriageMovePlayer != null)
        {
            carriageMovePlayer?.Stop();
        }
    }
}
