/*
 * Plays audioEvent when a tool in use touches an object tagged BarnacleDetector and fires
 * onPlayStart. In loop mode it keeps a single player until the contact or the tool use ends and at
 * least minTime has passed since the last contact start; then it stops the player and fires
 * onPlayStop. Outside loop mode each contact start plays a new sound and fires onPlayStart, but
 * onPlayStop never fires.
 */
using POP.Sound;
using UnityEngine;
using UnityEngine.Events;


public class OcarinaSound : MonoBehaviour
{
    [SerializeField] AudioEvent audioEvent;
    [SerializeField] UnityEvent onPlayStart;
    [SerializeField] UnityEvent onPlayStop;
    [SerializeField] bool loop;
    [SerializeField] float minTime = 1f;

    float timer;
    bool toolUsing;
    bool enter;

    AudioPlayer audioPlayer;
    void Start()
    {
        EventManager.StartListening(EventName.OnToolUseStart, OnToolUseStart);
        EventManager.StartListening(EventName.OnToolUseFinish, OnToolUseFinish);
    }

    void Update()
    {
        // Outside loop mode nothing is timed or stopped here.
        if (!loop)
        {
            return;
        }


        timer += Time.deltaTime;

        // With minTime 1, a contact lasting 0.4s stops the sound 1s after the contact began.
        if (!enter || !toolUsing)
        {
            //중간에 빠졌을 때
            if (audioPlayer != null && timer > minTime)
            {
                audioPlayer?.Stop();
                audioPlayer = null;
                onPlayStop?.Invoke();
            }
        }
    }

    void OnCollisionEnter(Collision other)
    {
        if (!toolUsing || enter)
        {
            return;
        }

        if (other.gameObject.CompareTag("BarnacleDetector"))
        {
            timer = 0f;
            enter = true;
            PlaySound();

        }
    }
    void OnCollisionStay(Collision other)
    {
        // The enter flag stops a restart on every frame of contact. This path covers tool use that
        // begins while the tool is already touching.
        if (!toolUsing || enter)
        {
            return;
        }

        if (other.gameObject.CompareTag("BarnacleDetector"))
        {
            timer = 0f;
            enter = true;
            PlaySound();
        }
    }

    void PlaySound()
    {
        // In loop mode an existing player is reused, so touching again before it stops does not
        // restart the sound or fire onPlayStart. The timer is still reset, which extends the
        // minimum play time.
        if (!loop || audioPlayer == null)
        {
            audioPlayer = SerializedMonoSingleton<AudioManager>.Instance.Play(audioEvent);
            onPlayStart?.Invoke();
        }

    }

    void OnCollisionExit(Collision other)
    {
        if (other.gameObject.CompareTag("BarnacleDetector"))
        {
            enter = false;
        }
    }

    void OnToolUseStart()
    {
        toolUsing = true;
    }
    void OnToolUseFinish()
    {
        toolUsing = false;
        enter = false;
    }

    private void OnDestroy() {

        // Only a looping player is stopped on destroy; one-shot sounds are left to finish.
        if (loop && audioPlayer)
        {
            audioPlayer?.Stop();
        }

        EventManager.StopListening(EventName.OnToolUseStart, OnToolUseStart);
        EventManager.StopListening(EventName.OnToolUseFinish, OnToolUseFinish);
    }
}
