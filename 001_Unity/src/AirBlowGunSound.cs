/*
 * Drives the air blow gun's audio from gun events and from the gun's performance and battery
 * values. A motor start plays a start clip and a switch-on click, and a coroutine then hands over
 * to a looping motor sound held in a MonoStereoSound. When the motor ends, the clips are cut, and
 * how long the motor ran picks a stop clip or a short burst. Every frame, the start clip and the
 * loop track the gun's performance as volume. Charging runs its own player, which can be muted,
 * unmuted and stopped.
 */
using System.Collections;
using POP.Sound;
using UnityEngine;

public class AirBlowGunSound : MonoBehaviour
{
    [SerializeField] private AudioEvent chargingEvt;
    [SerializeField] private AudioEvent chargedEvt;

    AudioPlayer chargingAudioPlayer;

    [SerializeField] private AudioEvent motorEvt;
    [SerializeField] private AudioEvent motorStartEvt;
    [SerializeField] private AudioEvent motorStopEvt;
    [SerializeField] private AudioEvent shortEvt;
    [SerializeField] private AudioEvent emptyEvt;

    [SerializeField] private AudioEvent switchOnEvt;
    [SerializeField] private AudioEvent switchOffEvt;

    [SerializeField] private float minVolume;
    [SerializeField] private float pitch = 0.9f;

    /// <summary>
    /// Seconds since the last OnMotorSoundStart; OnMotorSoundEnd compares it with 0.2 to tell a
    /// held trigger from a tap.
    /// </summary>
    private float timer;

    [SerializeField] private float startOffset;

    [SerializeField] AirBlowGun airBlowGun;

    AudioPlayer motorStartAudioPlayer;

    /// <summary>
    /// Battery threshold below which a start gives only the empty sound and an end gives no short
    /// burst.
    /// </summary>
    [SerializeField] private float emptyActivePercentage;

    [SerializeField] private UnityEngine.Events.UnityEvent onChargeCompleteSoundPlay;

    private MonoStereoSound monoStereoSound = new MonoStereoSound();

    private void Awake()
    {
        // The loop is bound to the gun here, and OnStart then sets its pitch, so Awake must come
        // before Start.
        monoStereoSound.Init(airBlowGun, true);
        monoStereoSound.OnAwake();
    }

    private void Start()
    {
        monoStereoSound.OnStart();

        monoStereoSound.PitchChange = true;
        monoStereoSound.Pitch = pitch;
    }

    private void Update()
    {
        // Counted before the null check, so the tap timing still advances while no gun is
        // assigned.
        timer += Time.deltaTime;

        if (!airBlowGun) return;

        // Only while the start clip is playing; MotorDelay clears this player once the clip has
        // run its length.
        if (motorStartAudioPlayer)
        {
            motorStartAudioPlayer.VolumeMultiplier = GetVolume();
        }

        monoStereoSound?.SetStereoVolume(GetVolume());
        monoStereoSound?.OnUpdate();
    }

    private float GetVolume()
    {
        // Performance clamped to [minVolume, 1]; with minVolume 0.3, a performance of 0.1 gives
        // 0.3 and 1.4 gives 1.
        return Mathf.Clamp(airBlowGun.GetPerformance(), minVolume, 1f);
    }

    public void OnMotorSoundStart()
    {
        // A start clip is still running, so a repeated start is ignored rather than layered.
        if (motorStartAudioPlayer)
        {
            return;
        }

        // Cancels any pending MotorDelay so an earlier start cannot launch the loop later.
        StopAllCoroutines();

        // With too little battery, only the empty clip plays, and no loop follows.
        if (airBlowGun.Battery < emptyActivePercentage)
        {
            SerializedMonoSingleton<AudioManager>.Instance.Play(emptyEvt).Source.pitch = pitch;
        }
        else
        {
            motorStartAudioPlayer = SerializedMonoSingleton<AudioManager>.Instance.Play(motorStartEvt);
            motorStartAudioPlayer.Source.pitch = pitch;

            SerializedMonoSingleton<AudioManager>.Instance.Play(switchOnEvt);

            StartCoroutine(MotorDelay());
        }

        monoStereoSound.Stop();

        // Resetting here is what makes the 0.2 second tap test measure this press.
        timer = 0;
    }

    /// <summary>
    /// Unlike OnMotorSoundStart, this skips the running-clip guard and the battery check and leaves
    /// the timer alone.
    /// </summary>
    public void OnMotorPickUp()
    {
        StopAllCoroutines();

        motorStartAudioPlayer = SerializedMonoSingleton<AudioManager>.Instance.Play(motorStartEvt);
        motorStartAudioPlayer.Source.pitch = pitch;

        SerializedMonoSingleton<AudioManager>.Instance.Play(switchOnEvt);

        StartCoroutine(MotorDelay());

        monoStereoSound.Stop();
    }

    IEnumerator MotorDelay()
    {
        // Waits for the start clip's full length plus startOffset before the loop begins.
        yield return new WaitForSeconds(motorStartAudioPlayer.Source.clip.length + startOffset);

        motorStartAudioPlayer = null;

        MotorLoopPlay();
    }

    private void MotorLoopPlay()
    {
        monoStereoSound.Play(Vector3.one);
    }

    private void MotorLoopStop()
    {
        monoStereoSound.Stop();
    }

    public void OnMotorSoundEnd()
    {
        StopAllCoroutines();

        if (motorStartAudioPlayer)
        {
            motorStartAudioPlayer?.Stop();
            motorStartAudioPlayer = null;
        }

        MotorLoopStop();

        // A held motor gets the stop and switch-off clips. A tap under 0.2 s gets the short clip,
        // and only if the battery is above the threshold.
        if (timer > 0.2f)
        {
            var ae = SerializedMonoSingleton<AudioManager>.Instance.Play(motorStopEvt);

            ae.VolumeMultiplier = GetVolume();
            ae.Source.pitch = pitch;

            SerializedMonoSingleton<AudioManager>.Instance.Play(switchOffEvt);
        }
        else if (airBlowGun.Battery > emptyActivePercentage)
        {
            var ae = SerializedMonoSingleton<AudioManager>.Instance.Play(shortEvt);

            ae.Source.pitch = pitch;

            ae.VolumeMultiplier = GetVolume();
        }
    }

    public void OnChargeStart()
    {
        chargingAudioPlayer = SerializedMonoSingleton<AudioManager>.Instance.Play(chargingEvt);
        chargingAudioPlayer.Source.pitch = pitch;
    }

    public void OnChargeEnd()
    {
        if (chargingAudioPlayer)
        {
            chargingAudioPlayer?.Stop();
        }

        chargingAudioPlayer = null;
    }

    public void ChargeSoundMute()
    {
        if (chargingAudioPlayer)
        {
            chargingAudioPlayer.VolumeMultiplier = 0f;
        }
    }

    public void ChargeSoundUnmute()
    {
        if(chargingAudioPlayer)
        {
            chargingAudioPlayer.VolumeMultiplier = 1f;
        }
    }

    public void OnChargeComplete()
    {
        // The completion UnityEvent fires only when Play returns a player.
        if (SerializedMonoSingleton<AudioManager>.Instance.Play(chargedEvt))
        {
            onChargeCompleteSoundPlay?.Invoke();
        }
    }

    private void OnDestroy()
    {
        monoStereoSound?.OnDestroy();

        // Ending the charge and stopping the loop keeps both sounds from outliving this object.
        OnChargeEnd();

        MotorLoopStop();
    }
}
