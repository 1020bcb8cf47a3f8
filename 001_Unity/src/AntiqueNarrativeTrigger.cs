/*
 * Logs the name of each collider staying inside this trigger, every physics step.
 */
using UnityEngine;

public class AntiqueNarrativeTrigger : MonoBehaviour
{
    void OnTriggerStay(Collider other)
    {
        Debug.Log(other.name);
    }
}
