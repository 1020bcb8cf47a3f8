/*
 * Toggles a pocket-watch cap open or closed. Each On or Off call plays the button animation,
 * starts the cap open or close clip, raises the matching event and flips the opened flag. An
 * isAnimating lock drops further toggles until a coroutine has waited out the button clip's
 * length. A game-clear event, subscribed in Start and removed in OnDestroy, snaps the cap closed
 * without going through that lock.
 */
using UnityEngine;
using System.Collections;
using UnityEngine.Events;

public class PartPocketWatchButton : MonoBehaviour, IAntiquePart
{
    private bool opened;
    
    [SerializeField] private AnimationClip buttonAnimClip;
    [SerializeField] private Animation buttonAnimation;

    [SerializeField] private AnimationClip capOpenClip;
    [SerializeField] private AnimationClip capCloseClip;
    [SerializeField] private Animation capAnimation;

    [SerializeField] private UnityEvent onClose;
    [SerializeField] private UnityEvent onOpen;
    
    private bool isAnimating;

    private void Start()
    {
        EventManager.StartListening(EventName.OnGameClear, ForceClose);
    }

    /** for active sticky on */
    public void On()
    {
        // On and Off both toggle, so the opened flag decides the direction, not which method was
        // called.
        Toggle();
    }

    /** for active sticky off */
    public void Off()
    {
        Toggle();
    }

    private void Toggle()
    {
        if (isAnimating)
            return;
        
        isAnimating = true;

        buttonAnimation?.Play(buttonAnimClip.name);
        if (opened)
        {
            StartCoroutine(OpenCapRoutine(capCloseClip));
            onClose?.Invoke();
        }
        else
        {
            StartCoroutine(OpenCapRoutine(capOpenClip));
            onOpen?.Invoke();
        }
        
        opened = !opened;
    }

    private void ForceClose()
    {
        // Only an open cap animates and raises onClose; a closed one just stays marked closed.
        if (opened == true)
        {
            buttonAnimation?.Play(buttonAnimClip.name);
            capAnimation?.Play(capCloseClip.name);
            onClose?.Invoke();
        }
        opened = false;
    }

    private void OnDestroy()
    {
        EventManager.StopListening(EventName.OnGameClear, ForceClose);
    }

    private IEnumerator OpenCapRoutine(AnimationClip animClip)
    {
        capAnimation?.Play(animClip.name);
        
        // delay(button animation length) after action
        yield return new WaitForSeconds(buttonAnimClip.length);
        // The lock is released after the button clip's length, whatever the cap clip's length is.
        isAnimating = false;
    }
}
