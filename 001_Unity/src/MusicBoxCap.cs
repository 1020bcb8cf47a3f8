/*
 * Animates a latch and a cap with DOTween when the part is switched on or off. On turns the latch
 * to its open rotation and then the cap. Off turns the latch to its closed rotation first and then
 * the cap. Each leg uses its own duration and easing curve.
 */
using UnityEngine;
using DG.Tweening;

public class MusicBoxCap : MonoBehaviour, IAntiquePart
{
    [SerializeField]
    private Transform latch;
    [SerializeField]
    private float latchRotationDuration;
    [SerializeField]
    private AnimationCurve latchOpenRotationCurve;
    [SerializeField]
    private AnimationCurve latchCloseRotationCurve;
    /// <summary>
    /// These are local rotations, applied relative to each transform's parent.
    /// </summary>
    [SerializeField]
    private Quaternion latchOpenRotation;
    [SerializeField]
    private Quaternion latchCloseRotation;

    [SerializeField]
    private Transform cap;
    [SerializeField]
    private float capRotationDuration;
    [SerializeField]
    private AnimationCurve capOpenRotationCurve;
    [SerializeField]
    private AnimationCurve capCloseRotationCurve;
    [SerializeField]
    private Quaternion capOpenRotation;
    [SerializeField]
    private Quaternion capCloseRotation;

    #region IAntiquePart

    public void On()
    {
        var seq = DOTween.Sequence();

        // Append chains the tweens, so the cap starts only after the latch finishes, and the whole
        // sequence lasts latchRotationDuration plus capRotationDuration.
        seq
            .Append(latch.DOLocalRotateQuaternion(latchOpenRotation, latchRotationDuration).SetEase(latchOpenRotationCurve))
            .Append(cap.DOLocalRotateQuaternion(capOpenRotation, capRotationDuration).SetEase(capOpenRotationCurve))
            .Play();
    }

    public void Off()
    {
        var seq = DOTween.Sequence();

        // Closing keeps the same order as opening: the latch moves before the cap.
        seq
            .Append(latch.DOLocalRotateQuaternion(latchCloseRotation, latchRotationDuration).SetEase(latchCloseRotationCurve))
            .Append(cap.DOLocalRotateQuaternion(capCloseRotation, capRotationDuration).SetEase(capCloseRotationCurve))
            .Play();
    }

    #endregion
}
