/*
 * Toggles a part between on and off with legacy Animation clips. A switch is refused when any
 * listed condition blocks it, and an optional fail clip plays instead. On and Off behave the same
 * way: each flips the current state. The on and off clip names come from the component's first two
 * states in Awake, and game clear goes through the same toggle.
 */
using UnityEngine;

public class PartAnimationPlay_Fail : MonoBehaviour, IAntiquePart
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
    private AntiquePartCondition[] conditions_on;
    [SerializeField]
    private AntiquePartCondition[] conditions_off;

    private bool on = false;
    public bool IsOn { get => this.on; }

    private void Awake()
    {
        int i = 0;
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

    /// <summary>
    /// Both entry points toggle, so the caller's choice of On or Off does not pick the direction.
    /// </summary>
    public void On()
    {
        if (this.on == true)
        {
            this.TriggerOff();
        }
        else
        {
            this.TriggerOn();
        }
    }

    public void Off()
    {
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
        if (this.CheckConditions(this.conditions_on))
        {
            this.animations.Play(this.onAnimation);
            this.on = true;
        }
        else
        {
            if (this.failAnimation_on)
            {
                this.animations.Play(this.failAnimation_on.name);
            }
        }
    }
    
    private void TriggerOff()
    {
        // With no second state, the animation just stops and the part counts as off without
        // checking conditions.
        if(string.IsNullOrEmpty(this.offAnimation))
        {
            this.animations.Stop();
            this.on = false;
            return;
        }
        
        if (this.CheckConditions(this.conditions_off))
        {
            this.animations.Play(this.offAnimation);
            this.on = false;
        }
        else
        {
            if (this.failAnimation_off)
            {
                this.animations.Play(this.failAnimation_off.name);
            }
        }
    }

    private void OnClear()
    {
        this.Off();
    }

    /// <summary>
    /// Blocks when a referenced part's Triggered equals the listed targetTriggered. Entries with no
    /// part are ignored, and an empty array passes. E.g. targetTriggered true blocks the switch
    /// while that part is triggered.
    /// </summary>
    private bool CheckConditions(AntiquePartCondition[] conditions)
    {
        foreach (var c in conditions)
        {
            if (c.antiquePart && c.antiquePart.Triggered == c.targetTriggered)
            {
                return false;
            }
        }
        return true;
    }

    private void OnDestroy()
    {
        EventManager.StopListening(EventName.OnGameClear, this.OnClear);
    }
}
