/*
 * Each Toggle call flips the flag and passes it to the optional OnOffBase; the first call turns it
 * off.
 */
using InHouse.UILibrary.Runtime.OnOff;
using UnityEngine;

public class ToggleOnOff : MonoBehaviour
{
    [SerializeField]
    private OnOffBase onOff;
    [SerializeField]
    private bool toggle = true;

    public void Toggle()
    {
        toggle = !toggle;
        onOff?.OnOff(toggle);
    }
}
