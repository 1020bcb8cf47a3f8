/*
 * Holds one serialized roller audio event for the Inspector.
 */
using POP.Sound;
using UnityEngine;

public class CassetteRollerSound : MonoBehaviour
{
    [SerializeField] private AudioEvent roller;
}
