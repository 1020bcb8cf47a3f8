/*
 * On detach, tweens the _AlphaOffset float of this renderer's material instance to 1 over duration
 * using DOTween.
 */
using DG.Tweening;
using UnityEngine;

public class Moss : Leaf
{
    [SerializeField] private Renderer renderers;
    [SerializeField] private float duration;
    
    protected override void OnDetached(Collision other)
    {
        renderers.material.DOFloat(1, "_AlphaOffset", duration);
    }
}
