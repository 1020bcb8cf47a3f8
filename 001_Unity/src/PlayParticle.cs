using UnityEngine;

public class PlayParticle : MonoBehaviour
{
    [SerializeField] private ParticleSystem particle;
    [SerializeField] private bool isPrefab = true;

    private void Awake()
    {
        if (particle == null) return;

        if (isPrefab)
        {
            // A prefab is instantiated under this object and the field then holds the instance, so
            // Play and Stop act on the copy.
            particle = Instantiate(particle, transform);
        }

        // The particle is centred and aligned on this object whether it was instantiated or
        // already assigned.
        particle.transform.localPosition = Vector3.zero;
        particle.transform.localRotation = Quaternion.identity;
    }

    public void Play()
    {
        // The null-conditional check does not use Unity's destroyed-object check, so a destroyed
        // particle still gets the call.
        particle?.Play();
    }

    public void Stop()
    {
        particle?.Stop();
    }

    public void SetParticlePrefab(ParticleSystem prefab)
    {
        // The prefab is instantiated here under this object, so Play and Stop act on the copy
        // whether or not Awake has already run.
        particle = prefab != null ? Instantiate(prefab, transform) : null;
        isPrefab = false;
        if (particle != null)
        {
            particle.transform.localPosition = Vector3.zero;
            particle.transform.localRotation = Quaternion.identity;
        }
    }
}
