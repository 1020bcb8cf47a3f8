/*
 * Relays calls, for example from UnityEvents, into global events that switch highlighting to
 * strong or default.
 */
using UnityEngine;

public class HighlightingController : MonoBehaviour
{
    public void SetIntensityStrong()
    {
        EventManager.TriggerEvent(EventName.OnSetHighlightingStrong);
    }

    public void SetIntensityDefault()
    {
        EventManager.TriggerEvent(EventName.OnSetHighlightingDefault);
    }
}
