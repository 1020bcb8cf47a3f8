/*
 * Animates a highlight on this object's material with DOTween by tweening two shader properties, a
 * color and a strength. Select, Deselect and Blink build on ChangeColor and keep the running
 * sequence in seq, so StopSequence can kill it and fade the strength to zero.
 */
using DG.Tweening;
using UnityEngine;

public class SelectEffect : MonoBehaviour
{
    readonly private int COLOR_HASH = Shader.PropertyToID("_HighlightColor");
    readonly private int STRENGTH_HASH = Shader.PropertyToID("_HighlightStrength");
    private Renderer renderer;
    private Color originalColor;
    private Sequence seq;

    private void Awake()
    {
        renderer = GetComponent<Renderer>();
    }
    public void Select(Color color, float duration = 0.3f)
    {
        ChangeColorFade(color, 1, duration);
    }
    public void Deselect(Color color, float duration = 0.3f)
    {
        ChangeColorFade(color, 0, duration);
    }
    public void Blink(Color color, float intensity, float duration)
    {
        seq = DOTween.Sequence();
        seq.Append(ChangeColor(color, intensity, duration));
        // The second step returns the strength to 0, so a blink rises to intensity and falls back
        // over twice the duration.
        seq.Append(ChangeColor(color, 0, duration));
        seq.Play();
    }
    public void ChangeColorFade(Color color, float intensity, float duration)
    {
        seq = DOTween.Sequence();
        seq.Append(ChangeColor(color, intensity, duration));
        seq.Play();
    }

    public void StopSequence()
    {
        seq.Kill();
        Color color = renderer.material.GetColor(COLOR_HASH);
        float strength = renderer.material.GetFloat(STRENGTH_HASH);
        ChangeColor(color, 0, 0.3f).Play();
        // ChangeColor zeroed the strength, so restoring it here makes the fade start from where
        // the killed sequence left it.
        renderer.material.SetFloat(STRENGTH_HASH, strength);
    }
    
    private Tween ChangeColor(Color color, float intensity, float duration)
    {
        renderer.material.SetColor(COLOR_HASH, color);
        // Each new tween starts from strength 0, so the strength ramps up from unlit rather than
        // from its current value.
        renderer.material.SetFloat(STRENGTH_HASH, 0);

        Sequence seq = DOTween.Sequence();
        seq.Append(renderer.material.DOColor(color, COLOR_HASH, duration));
        seq.Join(renderer.material.DOFloat(intensity, STRENGTH_HASH, duration));
        return seq;
    }
}
