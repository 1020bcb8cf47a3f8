/*
 * Invokes the serialized UnityEvent preDelay seconds after Play; every Play starts its own
 * coroutine, so repeated calls each fire.
 */
using System.Collections;
using System.Collections.Generic;
using UnityEngine;
using UnityEngine.Events;

public class DelayTrigger : MonoBehaviour
{
    [SerializeField] float preDelay;
    [SerializeField] UnityEvent onTrigger;
    
    public void Play()
    {
        StartCoroutine(Co());
    }

    IEnumerator Co()
    {
        yield return new WaitForSeconds(preDelay);
        onTrigger?.Invoke();
    }
}
