/*
 * Plays named Animator states when a part is switched, invokes the matching start event and
 * records IsOn. With waitClipEnd set, the owning AntiquePart is disabled and then re-enabled after
 * the fixed delay, not after the clip length.
 */
using System.Collections;
using UnityEngine;
using UnityEngine.Events;

public class PartAnimatorPlayer : MonoBehaviour, IAntiquePart
{
    [SerializeField]
    private float delay = 0.5f;

    [SerializeField]
    private Animator animator;
    [SerializeField]
    private string onAnimationName;
    [SerializeField]
    private string offAnimationName;

    [SerializeField]
    private UnityEvent onAnimationStart = null;
    [SerializeField]
    private UnityEvent offAnimationStart = null;


    [SerializeField]
    private bool waitClipEnd = false;
    [SerializeField]
    private AntiquePart antiquePart;

    public bool IsOn { get; private set;}
   
    public void On()
    {
        this.animator.Play(this.onAnimationName);

        this.onAnimationStart?.Invoke();

        if (this.waitClipEnd)
        {
            this.antiquePart.enabled = false;
        }
        
        if(this.waitClipEnd)
        {
            StartCoroutine(this.WaitDelay(this.delay));
        }
        this.IsOn = true;
    }

    public void Off()
    {
        this.animator.Play(this.offAnimationName);

        this.offAnimationStart?.Invoke();

        if (this.waitClipEnd)
        {
            this.antiquePart.enabled = false;
            StartCoroutine(this.WaitDelay(this.delay));
        }

        // IsOn changes at once, before any delay ends.
        this.IsOn = false;
    }

    /// <summary>
    /// Only re-enables the part; the caller disables it before starting this coroutine.
    /// </summary>
    private IEnumerator WaitDelay(float duration)
    {
        yield return new WaitForSeconds(duration);
        this.antiquePart.enabled = true;
    }
}
