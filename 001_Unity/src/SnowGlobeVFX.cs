/*
 * Drives a snow globe's particles and twinkle loop from how hard it is shaken. Every checkInterval
 * seconds of fixed steps, CalculateRate turns the rotation into a smoothed 0-1 value, curT; it
 * uses movement instead when rotation is near zero and no zoom is under way. curT then sets the
 * emission rate and simulation speed between their min and max, fires onMaxShake, and starts or
 * stops the looped sound.
 */
using POP.Sound;
using UnityEngine;
using UnityEngine.Events;

public class SnowGlobeVFX : MonoBehaviour
{
    private ParticleSystem particle;

    [Header("Shaking")]
    [SerializeField] private Vector2 minMaxAngle;
    [SerializeField] private Vector2 minMaxDist;

    [Header("Property")]
    [SerializeField] private Vector2 minMaxRateOverTime;
    [SerializeField] private Vector2 minMaxSimulationSpeed;
    [SerializeField] private float tLerpSpeed;
	[SerializeField] private float curT;

    [SerializeField] private AudioEvent twinkleLoop;

    [SerializeField] private UnityEvent onMaxShake;
    private float checkInterval = 0.1f;
    private Quaternion prevRotation;
    private Vector3 prevPosition;
    private float timer;

    /// <summary>
    /// The loop starts above 0.6 and stops only below 0.3, so it does not flicker when curT hovers
    /// near one level.
    /// </summary>
    private readonly float SFX_START_RATE = 0.6f;
    private readonly float SFX_STOP_RATE = 0.3f;

    private bool isZooming;
    private bool vfxStart;

    private AudioPlayer sfxPlayer = null;
    private void Awake()
    {
        particle = GetComponent<ParticleSystem>();
        EventManager.StartListening(EventName.OnZoomStart, ZoomStart);
        EventManager.StartListening(EventName.OnZoomEnd, ZoomEnd);
    }

    private void Start()
    {
        prevRotation = transform.rotation;
        prevPosition = transform.position;
    }

    private void FixedUpdate()
    {
        timer += Time.fixedDeltaTime;
        if (timer > checkInterval)
        {
            CalculateRate();
        }

        if(!twinkleLoop)
            return;

        if (!vfxStart && curT > SFX_START_RATE)
        {
            vfxStart = true;
            if (sfxPlayer == null)
            {
                sfxPlayer = SerializedMonoSingleton<AudioManager>.Instance.Play(twinkleLoop);
            }
        }
        else if (vfxStart && curT < SFX_STOP_RATE)
        {
            sfxPlayer?.Stop();
            sfxPlayer = null;
            vfxStart = false;
        }

    }

    private void CalculateRate()
    {
        float angleDiff = Quaternion.Angle(prevRotation, transform.rotation);
        float tRotaion = Mathf.Clamp01((angleDiff - minMaxAngle.x) / (minMaxAngle.y - minMaxAngle.x));
        float tMove;
        if (tRotaion < 0.01f & !isZooming)
        {
            float moveDiff = Vector3.Distance(prevPosition, transform.position);
            tMove = Mathf.Clamp01((moveDiff - minMaxDist.x) / (minMaxDist.y - minMaxDist.x));
            tRotaion = tMove;
        }

        // Inside FixedUpdate, Time.deltaTime returns the fixed step, so with tLerpSpeed 5 and a
        // 0.02 s step, curT closes a tenth of the gap per check.
        curT = Mathf.Lerp(curT, tRotaion, tLerpSpeed * Time.deltaTime);
        // Fires on every check while curT stays at or above 0.99, not just once when it gets
        // there.
        if(curT >= 0.99f)
        {
            onMaxShake?.Invoke();
        }
        prevRotation = transform.rotation;
        prevPosition = transform.position;

        ChangeRateOverTime();
        ChangeSimulationSpeed();
        timer = 0f;
    }

    private void ChangeRateOverTime()
    {
        // With minMaxRateOverTime (10, 100) and curT 0.5, the emission rate becomes 55 particles
        // per second.
        float rate = Mathf.Lerp(minMaxRateOverTime.x, minMaxRateOverTime.y, curT);
        
        var emission = particle.emission;
        emission.rateOverTime = rate;
    }

    private void ChangeSimulationSpeed()
    {
        var main = particle.main;
        main.simulationSpeed = Mathf.Lerp(minMaxSimulationSpeed.x, minMaxSimulationSpeed.y, curT);
    }

    private void ZoomStart()
    {
        isZooming = true;
    }

    private void ZoomEnd()
    {
        // Resets the saved position so that movement since the last check, made while zooming, is
        // not read as shaking.
        prevPosition = transform.position;
        isZooming = false;
    }

    private void OnDestroy()
    {
        sfxPlayer?.Stop();
        EventManager.StopListening(EventName.OnZoomStart, ZoomStart);
        EventManager.StopListening(EventName.OnZoomEnd, ZoomEnd);
    }
}
