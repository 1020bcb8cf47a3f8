/*
 * Exposes a serialized PerfectionCheck reference through the read-only Check property.
 */
using UnityEngine;

public class PerfectionViewer : MonoBehaviour
{
    [SerializeField] private PerfectionCheck check;

    public PerfectionCheck Check => check;
}
