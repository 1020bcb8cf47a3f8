/*
 * Hides its own game object as soon as Unity runs Start.
 */
using UnityEngine;

public class StageAvailableText : MonoBehaviour
{
    public void Start()
    {
        gameObject.SetActive(false);
    }
}
