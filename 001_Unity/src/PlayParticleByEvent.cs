/*
 * Plays the inherited particle whenever eventName is raised, and unsubscribes when the object is
 * destroyed.
 */
using UnityEngine;

public class PlayParticleByEvent : PlayParticle
{
    [SerializeField] private EventName eventName;

    private void Start()
    {
        EventManager.StartListening(eventName, Play);
    }

    private void OnDestroy()
    {
        EventManager.StopListening(eventName, Play);
    }
}
