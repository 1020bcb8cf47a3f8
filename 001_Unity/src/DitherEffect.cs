/*
 * Fades a renderer in or out by tweening the _OverrideAlpha value of a MaterialPropertyBlock with
 * DOTween. Each fade builds a sequence with three parts: an optional preDelay wait, a snap to the
 * start value, and then a tween of the given duration. The tween reads through GetDitherAlpha and
 * writes through SetDitherAlpha.
 */
using DG.Tweening;
using UnityEngine;

public class DitherEffect : MonoBehaviour
{
    [SerializeField] private Renderer renderer =null;
    [SerializeField] private float preDelay = 0f;
    private MaterialPropertyBlock propertyBlock= null;
    private Sequence seq = null;

    private void Start()
    {
        propertyBlock = new MaterialPropertyBlock();
        renderer.GetPropertyBlock(propertyBlock);
    }

    public void AlphaToOne(float duration)
    {
        seq = DOTween.Sequence();

        if(preDelay > 0f)
            seq.AppendInterval(preDelay);

        // Snapping to 0 first makes the fade start from fully hidden, whatever alpha an earlier
        // fade left.
        seq.AppendCallback(() => SetDitherAlpha(0f))
            .Append(DOTween.To(GetDitherAlpha, SetDitherAlpha, 1f, duration));

        seq.Play();
    }
    public void AlphaToZero(float duration)
    {
        seq = DOTween.Sequence();

        if (preDelay > 0f)
            seq.AppendInterval(preDelay);

        seq.AppendCallback(() => SetDitherAlpha(1f))
           .Append(DOTween.To(GetDitherAlpha, SetDitherAlpha, 0f, duration));

        seq.Play();
    }
    public void SetDitherAlpha(float alpha)
    {
        propertyBlock.SetFloat("_OverrideAlpha", alpha);
        renderer.SetPropertyBlock(propertyBlock);
    }
    public float GetDitherAlpha()
    {
        return propertyBlock.GetFloat("_OverrideAlpha");
    }

    private void OnDestroy()
    {
        seq?.Kill();
    }
}
