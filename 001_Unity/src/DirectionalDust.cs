/*
 * Emits dust particles from the tool while it is in one particular FSM state and moving. Each
 * frame it compares the position against the one saved at the last check, and movement starts the
 * particle system. Every timerInterval seconds it stops the system again if the tool stood still,
 * or turns the emitter shape to trail the direction of travel. Emission is separately switched off
 * whenever a removed-dirt event reports less than 1.
 */
using UnityEngine;
using Antique.Utils.Extensions;

public class DirectionalDust : MonoBehaviour
{
    private ParticleSystem particle;
    [SerializeField]
    private float timerInterval = 1f;
    private int index;
    private bool isPlaying;
    private Vector3 prevPos;
    private float timer;

    [SerializeField]
    private ToolBase target;
    
    private float firstEmission;
    private void Start()
    {
        /*
         * GetComponent
         * Emission rateOverTime
         * add Listener
         */
        particle = GetComponent<ParticleSystem>();
        if (particle && GameManager.Instance.SelectedAntique)
        {
            var main = particle.main;
            main.startColor = GameManager.Instance.SelectedAntique.dustColor;
        }
        // The FSM state index that enables dust; in any other state the particles are stopped.
        index = 5;

        var emission = particle.emission;
        firstEmission = emission.rateOverTime.constantMax;
        EventManager<float>.StartListening(EventName.OnRemoveDirtPixels, GetDiff);
    }

    private void Update()
    {
        if (target.FSM.CurStateIndex != index)
        {
            // Keeping prevPos current outside that state means entering it does not count earlier
            // travel as movement.
            prevPos = transform.position;
            if (isPlaying)
            {
                Stop();
            }
            return;
        }
        else
        {
            if (!isPlaying && (prevPos - transform.position).sqrMagnitude > 0)
            {
                Play();
            }
        }
        if (timer > timerInterval)
        {
            TogglePlay();
            // When the system was just stopped, timer is not reset, so the check repeats on the
            // next frame.
            if (!isPlaying) return;
            CalculateShapeRotation();
            prevPos = transform.position;
            timer = 0;
        }
        timer += Time.deltaTime;
    }
    void GetDiff(float diff)
    {
        var emission = particle.emission;
        // Example: a report of 0.4 sets the rate to 0, while 3 restores the rate read in Start.
        if (diff < 1f)
        {
            emission.rateOverTime = 0f;
            return;
        }
        else
        {
            emission.rateOverTime = firstEmission;
        }
    }
    private void CalculateShapeRotation()
    {
        // Angle between the travel direction and the local up axis, measured around -forward. A
        // zero angle, as when moving straight along up, leaves the shape rotation unchanged;
        // otherwise a fixed 35 degrees is added.
        var anlge = Vector3.SignedAngle(transform.position - prevPos, transform.up, -transform.forward);
        if (anlge != 0)
        {
            var shape = particle.shape;
            shape.rotation = shape.rotation.SetZ(anlge + 35f);
        }
    }
    private void TogglePlay()
    {
        if (isPlaying)
        {
            if ((prevPos - transform.position).sqrMagnitude == 0)
            {
                Stop();
            }
        }
        else
        {
            if ((prevPos - transform.position).sqrMagnitude > 0)
            {
                Play();
            }
        }

    }
    private void Play()
    {
        if (isPlaying) return;
        isPlaying = true;
        particle.Play();
    }
    private void Stop()
    {
        isPlaying = false;
        // Passing true also stops child particle systems.
        particle.Stop(true);
    }
    private void OnDestroy()
    {
        EventManager<float>.StopListening(EventName.OnRemoveDirtPixels, GetDiff);
    }
}
