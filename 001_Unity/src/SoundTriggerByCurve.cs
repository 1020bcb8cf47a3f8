/*
 * Plays an event through the AudioManager. When it plays with a position, it keeps the returned
 * player so that SetVolume can scale that player through the curve and StopEvent can stop it.
 */
using POP.Sound;
using UnityEngine;

/// <summary>
/// 커브로부터 오디오에 파라미터를 제공하는 스크립트
/// </summary>
public class SoundTriggerByCurve : MonoBehaviour
{
    [SerializeField]
    private AudioEvent audioEvent;
    [SerializeField]
    private AnimationCurve curve;

    [SerializeField]
    private bool sendPosition;
    [SerializeField]
    private bool antiquePosition;


    private AudioPlayer audioPlayer;


    public void TriggerEvent()
    {
        if (sendPosition)
        {
            Vector3 position = transform.position;
            if (antiquePosition)
            {
                position = GetScreenPosition(position);
            }

            // Only the positional path stores the player; the other path leaves audioPlayer as it
            // was.
            audioPlayer = SerializedMonoSingleton<AudioManager>.Instance.Play(audioEvent, position);
        }
        else
        {
            SerializedMonoSingleton<AudioManager>.Instance.Play(audioEvent);
        }
    }

    public void SetVolume(float rate)
    {
        if (audioPlayer == null)
        {
            return;
        }
        // The curve maps rate to a multiplier. If rate 0.5 evaluates to 0.3, for example,
        // VolumeMultiplier becomes 0.3, and the player applies it in its next LateUpdate.
        audioPlayer.VolumeMultiplier = curve.Evaluate(rate);
    }

    public void StopEvent()
    {
        audioPlayer?.Stop();
        // Clearing the reference makes later SetVolume calls return early.
        audioPlayer = null;
    }

    /// <summary>
    /// Places the sound at the same screen spot but at the camera's distance from the current
    /// antique, or returns zero without one.
    /// </summary>
    public static Vector3 GetScreenPosition(Vector3 worldPos)
    {
        Camera cam = Camera.main;
        Vector3 screenPosition = cam.WorldToScreenPoint(worldPos);
        AntiqueBase antique = MonoSingleton<GameManager>.Instance.CurrentAntique;
        if (antique == null)
        {
            return Vector3.zero;
        }

        screenPosition.z = Vector3.Distance(cam.transform.position, antique.transform.position);
        return cam.ScreenToWorldPoint(screenPosition);
    }
}
