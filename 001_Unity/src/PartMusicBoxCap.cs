/*
 * Animates a latch and a cap with DOTween when the part is switched on or off. On opens the latch
 * and then the cap. Off reverses that order, closing the cap first and then the latch. Each leg
 * uses its own duration and easing curve.
 */
using UnityEngine;
using DG.Tweening;

public class PartMusicBoxCap : MonoBehaviour, IAntiquePart
{
    [SerializeField]
    private Transform latch;
    [SerializeField]
    private float latchRotationDuration;
    [SerializeField]
    private AnimationCurve latchOpenRotationCurve;
    [SerializeField]
    private AnimationCurve latchCloseRotationCurve;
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

        // Append chains the tweens, so the cap starts turning only after the latch has reached its
        // open rotation.
        seq
            .Append(latch.DOLocalRotateQuaternion(latchOpenRotation, latchRotationDuration).SetEase(latchOpenRotationCurve))
            .Append(cap.DOLocalRotateQuaternion(capOpenRotation, capRotationDuration).SetEase(capOpenRotationCurve))
            .Play();
    }

    public void Off()
    {
        var seq = DOTween.Sequence();

        // Closing runs in reverse of opening: the cap closes fully before the latch turns.
        seq
            .Append(cap.DOLocalRotateQuaternion(capCloseRotation, capRotationDuration).SetEase(capCloseRotationCurve))
            .Append(latch.DOLocalRotateQuaternion(latchCloseRotation, latchRotationDuration).SetEase(latchCloseRotationCurve))
            .Play();
    }

    #endregion
}
