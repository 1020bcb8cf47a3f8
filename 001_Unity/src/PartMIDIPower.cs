/*
 * Glows the MIDI power part while it is on and fades the glow when it is off. On the game clear
 * event it opens the linked part if that part is not already triggered. The listener is added in
 * Awake and removed in OnDestroy.
 */
using UnityEngine;
using UnityEngine.Audio;

public class PartMIDIPower : MonoBehaviour, IAntiquePart
{   
    [SerializeField]
    MaterialEmissionController emissionController;
    [SerializeField]
    AntiquePart part;

    private void Awake()
    {
        EventManager.StartListening(EventName.OnGameClear, ForceOn);
    }

    public void On()
    {
        emissionController?.GlowStart();
    }

    public void Off()
    {
        emissionController?.GlowFadeOut();
    }

    void ForceOn()
    {
        // Checking Triggered first avoids opening a part that is already on.
        if (part.Triggered == false)
            part.Open();
    }

    private void OnDestroy()
    {
        EventManager.StopListening(EventName.OnGameClear, ForceOn);
    }
}
