/*
 * Lights a renderer's emission with a random color taken from a gradient, written through a
 * MaterialPropertyBlock, and fades it by driving that color's alpha along glowCurve over
 * fadeOutTime seconds. Both public methods cancel a running fade first, so a new glow interrupts
 * any fade in progress.
 */
using System.Collections;
using UnityEngine;

public class MaterialEmissionController : MonoBehaviour
{
    [SerializeField] MeshRenderer meshRenderer;
    [SerializeField] Gradient glowColors;
    [SerializeField] AnimationCurve glowCurve;
    [SerializeField] float fadeOutTime = 0.5f;
    Coroutine glowCoroutine;
    Color currentColor;
    private void Awake() {
        if (meshRenderer == null)
        {
            meshRenderer = GetComponent<MeshRenderer>();
        }
    }
    void AssignRandomColor()
    {
        // Picks a point anywhere along the gradient, including both ends; a roll of 0.25 takes the
        // color a quarter of the way along.
        currentColor = glowColors.Evaluate(Random.Range(0f,1f));
    }
    public void GlowStart()
    {
        if (glowCoroutine != null)
        {
            StopCoroutine(glowCoroutine);
            glowCoroutine = null;
        }
        AssignRandomColor();
        // The existing block is read first, so other per-renderer properties are kept and only
        // _EmissionColor is replaced.
        MaterialPropertyBlock mpb = new MaterialPropertyBlock();
        meshRenderer.GetPropertyBlock(mpb);
        float temp = currentColor.a;
        Color tempColor = currentColor;
        tempColor.a = temp;
        mpb.SetColor("_EmissionColor", tempColor);
        meshRenderer.SetPropertyBlock(mpb);
    }
    public void GlowFadeOut()
    {
        if (glowCoroutine != null)
        {
            StopCoroutine(glowCoroutine);
            glowCoroutine = null;
        }
        // The fade keeps the RGB of the last glow color and changes only its alpha.
        Color c = currentColor;
        var mpb = new MaterialPropertyBlock();
        glowCoroutine = StartCoroutine(Fade());

        IEnumerator Fade()
        {
            var t = 0f;
            // With fadeOutTime 0.5 at 60 fps, t grows by about 0.033 per frame and the fade lasts
            // about 30 frames. The loop ends before t reaches 1, so the last alpha applied is the
            // curve value just below 1. With fadeOutTime 0, t becomes infinity after one frame and
            // the loop ends.
            while (t < 1f)
            {
                var value = glowCurve.Evaluate(t);
                ApplyPropertyBlock(value);
                t += Time.deltaTime/fadeOutTime;
                yield return null;
            }
            glowCoroutine = null;
        }
        void ApplyPropertyBlock(float a)
        {
            meshRenderer.GetPropertyBlock(mpb);
            c.a = a;
            mpb.SetColor("_EmissionColor", c);
            meshRenderer.SetPropertyBlock(mpb);
        }
    }
}
