/*
 * Toggles a part between two recorded local rotations with a DOTween tween, and raises separate
 * start and end events for each direction. On and Off both just flip the state, so each call
 * reverses the last one. The editor buttons record either rotation from the part's current pose
 * and snap to either one for previewing.
 */
using UnityEngine;
using UnityEngine.Events;
using DG.Tweening;
using Sirenix.OdinInspector;
using POP.Sound;

public class PartRotation : MonoBehaviour, IAntiquePart
{
    private bool triggered;
    [SerializeField] private Transform targetPart;
    [SerializeField] private Quaternion targetRotation;
    [SerializeField] private Quaternion firstRotation;
    [SerializeField] private float rotateDuration = 1f;
    [SerializeField] private UnityEvent onRotationStart_on;
    [SerializeField] private UnityEvent onRotationStart_off;
    [SerializeField] private UnityEvent onRotationEnd_on;
    [SerializeField] private UnityEvent onRotationEnd_off;
    [SerializeField] private Ease ease_on;
    [SerializeField] private Ease ease_off;

    public void Off()
    {
        Rotate();
    }

    public void On()
    {
        Rotate();
    }

    public void Rotate()
    {
        // The flag flips before the check. From the initial false, the first call rotates to
        // targetRotation and the second goes back to firstRotation.
        triggered = !triggered;

        if (triggered)
        {
            onRotationStart_on?.Invoke();
            // The end event is attached as the tween's completion callback, so it fires after
            // rotateDuration seconds, not now.
            targetPart.DOLocalRotateQuaternion(targetRotation, rotateDuration)
                                .OnComplete(onRotationEnd_on.Invoke)
                                .SetEase(ease_on);
            return;
        }

        onRotationStart_off?.Invoke();
        targetPart.DOLocalRotateQuaternion(firstRotation, rotateDuration)
                            .OnComplete(onRotationEnd_off.Invoke)
                            .SetEase(ease_off);
    }

    /// <summary>
    /// Editor recording: pose the part in the scene, then press this to store its current local
    /// rotation.
    /// </summary>
    [Button, DisableInPlayMode]
    private void RecordFirstRotation()
    {
        firstRotation = targetPart.localRotation;
    }

    [Button, DisableInPlayMode]
    private void RecordTargetRotation()
    {
        targetRotation = targetPart.localRotation;
    }

    /// <summary>
    /// Instant previews. They skip the tween and its events and leave triggered unchanged.
    /// </summary>
    [Button]
    private void RotateFirstState() {
        targetPart.localRotation = firstRotation;
    }
    
    [Button]
    private void RotateTargetState() {
        targetPart.localRotation = targetRotation;
    }
}
