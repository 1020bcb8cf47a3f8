/*
 * Fades out and stops a looping AudioPlayer once this object rises above stopPosY in viewport
 * space.
 */
using UnityEngine;

public class CreditLoopAudioPlayer : MonoBehaviour
{
    private Camera cam;

    [SerializeField] private float stopPosY = 1f;
    [SerializeField] private float fadeOutSpeed = 1f;

    private AudioPlayer audioPlayer;
    void Start()
    {
        cam = Camera.main;
    }

    void Update()
    {
        if (cam.WorldToViewportPoint(transform.position).y > stopPosY)
        {
            if (audioPlayer != null)
            {
                // Lowers the volume by fadeOutSpeed per second, so from 1 with speed 1 the fade
                // takes about a second before Stop.
                audioPlayer.VolumeMultiplier -= Time.deltaTime * fadeOutSpeed;
                audioPlayer.VolumeMultiplier = Mathf.Clamp01(audioPlayer.VolumeMultiplier);

                // Below 0.01 the player is stopped and dropped, so later frames skip the fade.
                if (audioPlayer.VolumeMultiplier < 0.01f)
                {
                    audioPlayer?.Stop();
                    audioPlayer = null;
                }
            }
        }
    }

    /// <summary>
    /// Takes the player whose fade-out this component controls; OnStopLoopAudio releases it without
    /// stopping it.
    /// </summary>
    public void OnStartLoopAudio(AudioPlayer audioPlayer)
    {
        this.audioPlayer = audioPlayer;
    }

    public void OnStopLoopAudio()
    {
        audioPlayer = null;
    }
}
