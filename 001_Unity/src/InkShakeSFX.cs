/*
 * Turns how much this object is shaken into a smoothed 0-1 value, curT, and plays a looping
 * twinkle sound while that value is high. Once more than checkInterval seconds build up, Update
 * runs CalculateRate, which compares rotation and position with those saved at the last check.
 * Movement counts only when rotation gives under 0.01 and no zoom is under way.
 */
using POP.Sound;
using UnityEngine;
public class InkShakeSFX : MonoBehaviour
{
    [Header("Shaking")]
    [SerializeField] private Vector2 minMaxAngle;
    [SerializeField] private Vector2 minMaxDist;
    [SerializeField] private float tLerpSpeed;
    [SerializeField] private float curT;

    [SerializeField] private AudioEvent twinkleLoop;

    private float checkInterval = 0.1f;
    private Quaternion prevRotation;
    private Vector3 prevPosition;
    private float timer;

    /// <summary>
    /// Separate start and stop levels keep the loop from flickering when curT hovers near one
    /// value.
    /// </summary>
    private readonly float SFX_START_RATE = 0.8f;
    private readonly float SFX_STOP_RATE = 0.3f;

    private bool isZooming;
    private bool vfxStart;

    private AudioPlayer sfxPlayer;

    private void Awake()
    {
        EventManager.StartListening(EventName.OnZoomStart, ZoomStart);
        EventManager.StartListening(EventName.OnZoomEnd, ZoomEnd);
    }

    private void Start()
    {
        prevRotation = transform.rotation;
        prevPosition = transform.position;
    }

    private void Update()
    {
        timer += Time.deltaTime;
        if (timer > checkInterval)
        {
            CalculateRate();
        }

        if (!twinkleLoop)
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
        // Maps the turn since the last check onto 0-1 between minMaxAngle.x and .y; with (0, 30),
        // a 15 degree turn gives 0.5.
        float tRotaion = Mathf.Clamp01((angleDiff - minMaxAngle.x) / (minMaxAngle.y - minMaxAngle.x));
        float tMove;
        if (tRotaion < 0.01f & !isZooming)
        {
            float moveDiff = Vector3.Distance(prevPosition, transform.position);
            tMove = Mathf.Clamp01((moveDiff - minMaxDist.x) / (minMaxDist.y - minMaxDist.x));
            tRotaion = tMove;
        }

        // Moves curT only part of the way towards the new value; with tLerpSpeed 5 and a 0.02 s
        // frame, it closes a tenth of the gap.
        curT = Mathf.Lerp(curT, tRotaion, tLerpSpeed * Time.deltaTime);
        prevRotation = transform.rotation;
        prevPosition = transform.position;
        timer = 0f;
    }

    private void ZoomStart()
    {
        isZooming = true;
    }

    private void ZoomEnd()
    {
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
