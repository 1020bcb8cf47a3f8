/*
 * Plays an on or off clip on a legacy Animation component when a part is switched, and invokes the
 * matching event. Empty clip names are filled in Awake from the component's first and second
 * states. With waitClipEnd set, the owning AntiquePart is disabled for the length of the clip.
 * Game clear forces Off.
 */
using System.Collections;
using UnityEngine;
using UnityEngine.Events;

public class PartAnimationPlay : MonoBehaviour, IAntiquePart
{
    [SerializeField]
    private Animation animations;
    [SerializeField]
    private string onAnimation;
    [SerializeField]
    private string offAnimation;

    [SerializeField]
    private UnityEvent onAnimationPlay = null;
    [SerializeField]
    private UnityEvent offAnimationPlay = null;

    [SerializeField]
    private bool waitClipEnd = false;

    [SerializeField]
    private AntiquePart antiquePart;

    private void Awake()
    {
        int i = 0;
        // Only empty names are replaced, so names set in the inspector take priority.
        foreach (AnimationState state in this.animations)
        {
            if (i == 0 && this.onAnimation.Length == 0)
            {
                this.onAnimation = state.name;
            }
            else if(i == 1 && this.offAnimation.Length == 0)
            {
                this.offAnimation = state.name;
            }

            i++;
        }

        EventManager.StartListening(EventName.OnGameClear, this.OnClear);
    }

    public void On()
    {
        this.animations.Play(this.onAnimation);

        this.onAnimationPlay?.Invoke();

        if (this.waitClipEnd)
        {
            var clip = this.animations.GetClip(this.onAnimation);
            if (clip)
            {
                StartCoroutine(this.WaitDelay(clip.length));
            }
        }
    }

    public void Off()
    {
        // With no off clip, the current animation is stopped instead and no off event is raised.
        if (this.offAnimation == "")
        {
            this.animations.Stop();
            return;
        }

        this.animations.Play(this.offAnimation);

        this.offAnimationPlay?.Invoke();

        if (this.waitClipEnd)
        {
            var clip = this.animations.GetClip(this.offAnimation);
            if (clip)
            {
                StartCoroutine(this.WaitDelay(clip.length));
            }
        }
    }

    private void OnClear()
    {
        this.Off();
    }

    private IEnumerator WaitDelay(float duration)
    {
        this.antiquePart.enabled = false;
        yield return new WaitForSeconds(duration);
        this.antiquePart.enabled = true;
    }

    private void OnDestroy()
    {
        // Unsubscribes from game clear so the event no longer calls into a destroyed component.
        EventManager.StopListening(EventName.OnGameClear, this.OnClear);
    }
}
