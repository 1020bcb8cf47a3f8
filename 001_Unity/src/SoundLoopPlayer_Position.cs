/*
 * Holds only serialized settings and state for a target transform, a looping event and a timed
 * check, and has no methods.
 */
using POP.Sound;
using UnityEngine;

public class SoundLoopPlayer_Position : MonoBehaviour
{
    [SerializeField]
    private Transform targetTrn;

    [SerializeField]
    private AudioEvent audioEvt_loop;

    [SerializeField]
    private float diffCheckDuration;
    private float timer;

    private Vector3 prevPos;

    private AudioPlayer loopAudioPlayer;
}
