/*
 * Plays the unlock animation when a tab unlocks, then deactivates the animator's object again once
 * the clip's length has passed.
 */
using System.Collections;
using UnityEngine;

public class TabBarPopup : MonoBehaviour
{
    [SerializeField]
    private Animator unlockAnimator;
    [SerializeField]
    private AnimationClip unlockClip;
    private const string UNLOCK_TRIGGER = "Unlock";

    private void Awake()
    {
        EventManager.StartListening(EventName.OnUnlockTab, OnUnlockTab);
    }

    private void OnUnlockTab()
    {
        // The object is activated before the trigger is set, so the Animator is running when it
        // receives the trigger.
        unlockAnimator?.gameObject.SetActive(true);
        unlockAnimator?.SetTrigger(UNLOCK_TRIGGER);
        StartCoroutine(C_Delay());
    }

    private IEnumerator C_Delay()
    {
        // Hides the object after unlockClip.length seconds, whatever state the animator has
        // reached by then.
        yield return new WaitForSeconds(unlockClip.length);

        unlockAnimator?.gameObject.SetActive(false);
    }

    private void OnDestroy()
    {
        EventManager.StopListening(EventName.OnUnlockTab, OnUnlockTab);
    }
}
