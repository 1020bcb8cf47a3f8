/*
 * Hides this object while a tool is in use and shows it again when use finishes. The listeners
 * stay registered while the object is inactive, which is what lets OnToolUseFinish reactivate it.
 */
using UnityEngine;

public class InvisibleAntique : MonoBehaviour
{
    void Start()
    {
        EventManager.StartListening(EventName.OnToolUseStart, Inactive);
        EventManager.StartListening(EventName.OnToolUseFinish, Active);
    }

    void Active()
    {
        gameObject.SetActive(true);
    }

    void Inactive()
    {
        gameObject.SetActive(false);
    }

    void OnDestroy()
    {
        EventManager.StopListening(EventName.OnToolUseStart, Inactive);
        EventManager.StopListening(EventName.OnToolUseFinish, Active);
    }
}
