/*
 * Places a tab lock marker along a bar according to the unlock percentage. When the tab unlocks,
 * it plays an animation and fires onUnlock.
 */
using UnityEngine;
using UnityEngine.Events;

public class UnlockTab : MonoBehaviour
{
    [SerializeField]
    private RectTransform tabLock;

    [SerializeField]
    private RectTransform widthTransform;

    [SerializeField]
    private Animation anim;
    [SerializeField]
    private AnimationClip animClip;

    [SerializeField]
    private UnityEvent onUnlock;

    private void Awake()
    {
        EventManager.StartListening(EventName.OnUnlockTab, UnlockStart);
        EventManager<float>.StartListening(EventName.OnUnlockPercentageSet, Init);
    }

    private void Init(float unlock)
    {
        float value = unlock;
        // Converts percent to a fraction, which is then scaled by the bar width; 40 percent on a
        // 500-unit-wide widthTransform puts the lock at x = 200.
        value *= 0.01f;

        var pos = tabLock.anchoredPosition;
        // Only x changes; the y of the anchored position is kept.
        pos.x = value * widthTransform.rect.width;
        tabLock.anchoredPosition = pos;
    }

    private void UnlockStart()
    {
        anim?.Play(animClip.name);
        onUnlock?.Invoke();
    }

    private void OnDestroy()
    {
        EventManager.StopListening(EventName.OnUnlockTab, UnlockStart);
        EventManager<float>.StopListening(EventName.OnUnlockPercentageSet, Init);
    }
}
