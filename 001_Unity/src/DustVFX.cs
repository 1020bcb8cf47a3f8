/*
 * Fades dust particles as the highlight gets stronger: each OnSetHighlightStrength event sets the
 * particle material's colour alpha to 1 minus the strength, so strength 0.25 gives alpha 0.75.
 */
using UnityEngine;

public class DustVFX : MonoBehaviour
{
    private ParticleSystemRenderer particleRenderer = null;
    private void Awake()
    {
        EventManager<float>.StartListening(EventName.OnSetHighlightStrength, OnReceiveStrength);
        particleRenderer = GetComponent<ParticleSystemRenderer>();
    }

    private void OnReceiveStrength(float strength)
    {
        Color tint = particleRenderer.material.GetColor("_Color");
        tint.a = 1f - strength;

        particleRenderer.material.SetColor("_Color", tint);
    }

    private void OnDestroy()
    {
        EventManager<float>.StopListening(EventName.OnSetHighlightStrength, OnReceiveStrength);
    }
}
