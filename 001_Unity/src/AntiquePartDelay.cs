/*
 * Turns off the referenced AntiquePart component for onDelay or offDelay seconds and then turns it
 * back on. While the component is disabled its Update does not run, so clicks on the part are not
 * polled.
 */
using System.Collections;
using UnityEngine;

public class AntiquePartDelay : MonoBehaviour
{
    [SerializeField] AntiquePart antiquePart;
    [SerializeField] float onDelay;
    [SerializeField] float offDelay;

    public void OnTriggerOn()
    {
        // Earlier waits are not cancelled, so when calls overlap, whichever delay ends first
        // re-enables the part.
        antiquePart.enabled = false;
        StartCoroutine(EnableAntiquePart(onDelay));
    }

    public void OnTriggerOff()
    {
        antiquePart.enabled = false;
        StartCoroutine(EnableAntiquePart(offDelay));
    }

    IEnumerator EnableAntiquePart(float delay)
    {
        yield return new WaitForSeconds(delay);
        antiquePart.enabled = true;
    }
}
