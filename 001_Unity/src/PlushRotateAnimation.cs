/*
 * Plays the plush clip at most once per rotate input. An input start arms canPlay; the first
 * rotate start after it restarts the clip, raises onAnimationPlay and disarms; an input end
 * disarms without playing. All three listeners are added in Start and removed in OnDestroy.
 */
using UnityEngine;
using UnityEngine.Events;

public class PlushRotateAnimation : MonoBehaviour
{
    [SerializeField] private Animation animation;
    [SerializeField] private AnimationClip animationClip;

    [SerializeField] private UnityEvent onAnimationPlay;

    private bool canPlay;

    private void Start()
    {
        EventManager.StartListening(EventName.OnObjectRotateStart, OnObjectRotateStart);
        EventManager.StartListening(EventName.OnObjectRotateInputStart, OnObjectRotateInputStart);
        EventManager.StartListening(EventName.OnObjectRotateInputEnd, OnObjectRotateInputEnd);
    }

    private void OnObjectRotateStart()
    {
        if (canPlay == true)
        {
            // Stopping first makes the clip restart from its beginning if it is still playing.
            animation?.Stop();
            animation?.Play(animationClip.name);
            onAnimationPlay?.Invoke();
            canPlay = false;
        }
    }

    private void OnObjectRotateInputStart()
    {
        canPlay = true;
    }

    private void OnObjectRotateInputEnd()
    {
        canPlay = false;
    }

    private void OnDestroy()
    {
        EventManager.StopListening(EventName.OnObjectRotateStart, OnObjectRotateStart);
        EventManager.StopListening(EventName.OnObjectRotateInputStart, OnObjectRotateInputStart);
        EventManager.StopListening(EventName.OnObjectRotateInputEnd, OnObjectRotateInputEnd);
    }
}
