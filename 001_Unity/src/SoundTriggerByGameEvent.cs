/*
 * Plays its audio event each time the named game event fires. It listens from Start and stops
 * listening in OnDestroy.
 */
using POP.Sound;
using UnityEngine;

public class SoundTriggerByGameEvent : MonoBehaviour
{
    [SerializeField]
    private AudioEvent audioEvent;
    [SerializeField]
    private EventName evtName;

    void Start()
    {
        EventManager.StartListening(evtName,TriggerEvent);    
    }

    public void TriggerEvent()
    {
        SerializedMonoSingleton<AudioManager>.Instance.Play(audioEvent);
    }

    private void OnDestroy()
    {
        EventManager.StopListening(evtName,TriggerEvent);
    }
}
