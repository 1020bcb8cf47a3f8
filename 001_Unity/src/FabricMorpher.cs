/*
 * Pushes morph center, range and strength to one mesh renderer through a MaterialPropertyBlock
 * every frame, and can play a curve-driven wobble. Update writes strength as zero while morphing
 * is disabled. WobbleRoutine enables morphing, then each frame overwrites strength with curve
 * sample × wobbleMultiplier × morphStrength after Update has run, and finally disables morphing
 * and rewrites the block.
 */
using System;
using System.Collections;
using UnityEngine;

public class FabricMorpher : MonoBehaviour
{
    [SerializeField] [Range(0f,2f)] private float morphRange = 1f;
    [SerializeField] [Range(-1f, 1f)] private float morphStrength = 1f;
    [SerializeField] private bool enableMorph = true;
    [SerializeField] private float wobbleTime = .5f;
    [SerializeField] private float wobbleMultiplier = 1f;
    
    [SerializeField] private MeshRenderer meshRenderer;
    [SerializeField] private Transform morphPoint;
    [Space]
    [SerializeField] private AnimationCurve wobbleCurve;
    
    private Coroutine wobbleCoroutine;
    private void Update()
    {
        UpdateMorphData();
    }


    private void UpdateMorphData()
    {
        var mpb = new MaterialPropertyBlock();
        // Reading the current block first keeps any other properties already set on this renderer.
        meshRenderer.GetPropertyBlock(mpb);

        mpb.SetVector("_MorphCenter", morphPoint.position);
        mpb.SetFloat("_MorphRange", morphRange);
        mpb.SetFloat("_MorphStrength", enableMorph ? morphStrength : 0f); 

        meshRenderer.SetPropertyBlock(mpb);
    }
    public void SetEnableMorph(bool state)
    {
        enableMorph = state;
    }
    public void SetMorphPointPosition(Vector3 position)
    {
        morphPoint.position = position;
    }

    public void PlayWobble()
    {
        // Restarting stops the previous wobble so two routines don't write strength at once.
        if(wobbleCoroutine != null)
            StopCoroutine(wobbleCoroutine);

        wobbleCoroutine = StartCoroutine(WobbleRoutine());
    }

    public void StopWobble()
    {
        // A wobble stopped here leaves enableMorph true, so Update keeps applying full
        // morphStrength.
        if(wobbleCoroutine != null)
            StopCoroutine(wobbleCoroutine);
    }

    private IEnumerator WobbleRoutine()
    {
        SetEnableMorph(true);
        float t = 0f;

        while (t < 1f)
        {
            float sample = wobbleCurve.Evaluate(t);

            var mpb = new MaterialPropertyBlock();
            meshRenderer.GetPropertyBlock(mpb);
            mpb.SetFloat("_MorphStrength", sample * wobbleMultiplier * morphStrength);
            meshRenderer.SetPropertyBlock(mpb);

            // wobbleTime is the number of seconds taken to run through the curve.
            t += Time.deltaTime / wobbleTime;
            yield return null;
        }
        SetEnableMorph(false);
        UpdateMorphData();
        wobbleCoroutine = null;
    }
}
