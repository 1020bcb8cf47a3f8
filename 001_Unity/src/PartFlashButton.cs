/*
 * Toggles a camera flash with legacy Animation clips, and On and Off both flip the current state.
 * A switch succeeds only while the camera cap is off; otherwise an optional fail clip and fail
 * event play and the state stays. Each accepted press starts a coroutine that blocks further
 * presses for delay seconds. Game clear closes an open flash.
 */
using System.Collections;
using UnityEngine;
using UnityEngine.Events;

public class PartFlashButton : MonoBehaviour, IAntiquePart
{
    [SerializeField]
    private Animation animations;
    [SerializeField]
    private AnimationClip failAnimation_on;
    [SerializeField]
    private AnimationClip failAnimation_off;
    private string onAnimation;
    private string offAnimation;

    [SerializeField]
    private PartCameraCap cameraCap = null;

    [SerializeField]
    private UnityEvent flashOpenEvent = null;
    [SerializeField]
    private UnityEvent flashCloseEvent = null;
    [SerializeField]
    private UnityEvent flashFailEvent = null;
    private bool on = false;
    /// <summary>
    /// Read by the shoot button to decide whether to flash.
    /// </summary>
    public bool IsTriggered => this.on;

    [SerializeField]
    private float delay = 0f;
    private bool isAnimation = false;
    private void Awake()
    {
        int i = 0;
        // Clip names come from the component's first two states, in iteration order.
        foreach (AnimationState state in this.animations)
        {
            if (i == 0)
            {
                this.onAnimation = state.name;
            }
            else if (i == 1)
            {
                this.offAnimation = state.name;
            }

            i++;
        }

        EventManager.StartListening(EventName.OnGameClear, this.OnClear);
    }

    public void On()
    {
        this.Trigger();
    }
    public void Off()
    {
        this.Trigger();
    }

    private void Trigger()
    {
        if (this.isAnimation == true) return;

        // The lockout starts before the outcome is known, so failed attempts block presses too.
        StartCoroutine(this.StartDelay());
        if (this.on == true)
        {            
            this.TriggerOff();
        }
        else
        {
            this.TriggerOn();
        }
    }

    private void TriggerOn()
    {
        if (this.cameraCap.IsTriggered == false)
        {
            this.animations.Play(this.onAnimation);

            this.flashOpenEvent?.Invoke();

            this.on = true;
        }
        else
        {
            if (this.failAnimation_on)
            {
                this.animations.Play(this.failAnimation_on.name);
                this.flashFailEvent?.Invoke();
            }
        }
    }
    private void TriggerOff()
    {
        // Without a second state, the animation stops and the flash counts as closed even with the
        // cap on.
        if (string.IsNullOrEmpty(this.offAnimation))
        {
            this.animations.Stop();
            this.on = false;
            return;
        }

        if (this.cameraCap.IsTriggered == false)
        {
            this.animations.Play(this.offAnimation);

            this.flashCloseEvent?.Invoke();

            this.on = false;
        }
        else
        {
            if (this.failAnimation_off)
            {
                this.animations.Play(this.failAnimation_off.name);
                this.flashFailEvent?.Invoke();
            }
        }
    }

    private void OnClear()
    {
        // Closes without checking the cap, so an open flash is closed even while the cap is on.
        if (this.IsTriggered)
        {
            this.animations.Play(this.offAnimation);

            this.flashCloseEvent?.Invoke();

            this.on = false;
        }
    }

    private IEnumerator StartDelay()
    {
        this.isAnimation = true;
        yield return new WaitForSeconds(this.delay);
        this.isAnimation = false;
    }

    private void OnDestroy()
    {
        EventManager.StopListening(EventName.OnGameClear, this.OnClear);
    }
    
}
