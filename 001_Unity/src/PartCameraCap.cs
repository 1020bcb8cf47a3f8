/*
 * Toggles a camera cap between on and off by playing clips from one Animation component and
 * raising the matching UnityEvents. Turning on is refused while the lens Progress is above 0.01,
 * which plays the fail clip instead. A game-clear event tries to turn the cap back on. IsTriggered
 * reports the on flag.
 */
using UnityEngine;
using UnityEngine.Events;

public class PartCameraCap : MonoBehaviour, IAntiquePart
{
    [SerializeField]
    private Animation animations;

    [SerializeField]
    private AnimationClip failAnimation_on;  // On 상태에서 실패시 애니메이션

    [SerializeField]
    private CameraLens cameraLens;

    [SerializeField]
    private UnityEvent onEvent;
    [SerializeField]
    private UnityEvent offEvent;
    [SerializeField]
    private UnityEvent failEvent;

    /// <summary>
    /// Set in Awake from the first and second animation states, in component order.
    /// </summary>
    private string onAnimation;
    private string offAnimation;

    [SerializeField]
    private bool on = true;

    public bool IsTriggered
    {
        get => on;  
    }
    private void Awake()
    {
        int i = 0;
        foreach (AnimationState animationState in animations)
        {
            if (i == 0)
            {
                onAnimation = animationState.name;
            }
            else if (i == 1)
            {
                offAnimation = animationState.name;
            }
            i++;
        }
        
        // Paired with StopListening in OnDestroy, so the handler is removed when this object is
        // destroyed.
        EventManager.StartListening(EventName.OnGameClear, OnClear);
    }
    /// <summary>
    /// On and Off are identical: each one just toggles the current state.
    /// </summary>
    public void On()
    {
        if (!this.on)
        {
            TriggerOn();
        }
        else
        {
            TriggerOff();
        }
    }

    public void Off()
    {
        if (!this.on)
        {
            TriggerOn();
        }
        else
        {
            TriggerOff();
        }
    }

    void TriggerOn()
    {
        // For example, a Progress of 0.5 blocks turning on and leaves on unchanged. Without a fail
        // clip, nothing plays.
        if (cameraLens.Progress > 0.01f)
        {
            if (failAnimation_on)
            {
                animations.Play(failAnimation_on.name);
                failEvent?.Invoke();
            }

            return;
        }
        
        animations.Play(onAnimation);
        onEvent?.Invoke();

        on = true;
    }

    void TriggerOff()
    {
        animations.Play(offAnimation);
        offEvent?.Invoke();
        
        on = false;
    }

    /// <summary>
    /// Only acts when the cap is off, and the Progress check in TriggerOn still applies.
    /// </summary>
    void OnClear()
    {
        if (!on)
        {
            TriggerOn();
        }
    }

    private void OnDestroy()
    {
        EventManager.StopListening(EventName.OnGameClear, OnClear);
    }
}
