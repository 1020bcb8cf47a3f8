/*
 * On game clear, enables the serialized Animator, invokes onClear, sets the "Clear" trigger and,
 * after DIALOGUE_DELAY (3.5 seconds), raises OnFinishClearAnimation. With inactive set, Awake
 * disables the Animator so it stays still until clear. The subscription made in Awake is removed
 * in OnDestroy.
 */
using System.Collections;
using System.Collections.Generic;
using System.Linq;
using UnityEngine;
using UnityEngine.Events;

public class AntiqueAnimation : MonoBehaviour
{
    [SerializeField]
    private Animator animator;
    [SerializeField]
    private UnityEvent onClear;
    [SerializeField]
    bool inactive = true;

    readonly float DIALOGUE_DELAY = 3.5f;

    void Awake()
    {
        EventManager.StartListening(EventName.OnGameClear, OnClear);

        if (animator) if (inactive) animator.enabled = false;
    }

    void OnClear()
    {
        animator.enabled = true;
        onClear?.Invoke();
        animator?.SetTrigger("Clear");

        List<AnimationClip> clips = animator.runtimeAnimatorController.animationClips.ToList();
        AnimationClip rotationClip = clips.Find(x => x.name.Contains("ClearRotation"));
        AnimationClip idleClip = clips.Find(x => x.name.Contains("ClearIdle"));

        // The delay runs as a coroutine on this MonoBehaviour, so deactivating or destroying the
        // object before it ends means OnFinishClearAnimation is never raised.
        StartCoroutine(Delay(DIALOGUE_DELAY));
    }

    IEnumerator Delay(float duration)
    {
        yield return new WaitForSeconds(duration);

        EventManager.TriggerEvent(EventName.OnFinishClearAnimation);
    }

    void OnDestroy()
    {
        EventManager.StopListening(EventName.OnGameClear, OnClear);
    }
}
