/*
 * Asks the AudioManager singleton to play a configured event, optionally once in Start.
 * TriggerEvent sends either no position or the object's position. With antiquePosition set, that
 * position is first turned into a camera-relative direction by ScreenSound3D.
 */
using POP.Sound;
using Sirenix.OdinInspector;
using UnityEngine;

public class SoundEventTrigger : MonoBehaviour
{
    [SerializeField]
    private AudioEvent audioEvent;
    [SerializeField]
    private bool onAwake;
    [SerializeField]
    private bool sendPosition;
    [SerializeField]
    private bool antiquePosition;

    private Camera cam;

    void Start()
    {
        if (onAwake)
        {
            SerializedMonoSingleton<AudioManager>.Instance.Play(audioEvent);
        }

        // The camera is read in Start, so TriggerEvent with antiquePosition depends on Start
        // having run.
        cam = Camera.main;
    }

    public void TriggerEvent()
    {
        if (sendPosition)
        {
            Vector3 position = transform.position;
            if (antiquePosition)
            {
                position = ScreenSound3D.WorldToScreen3DDir(cam, position);
            }

            SerializedMonoSingleton<AudioManager>.Instance?.Play(audioEvent, position);
        }
        else
        {
            SerializedMonoSingleton<AudioManager>.Instance?.Play(audioEvent);
        }
    }

    /// <summary>
    /// Projects the point to the screen, then back into the world at the camera's distance from the
    /// current antique. The result keeps the same screen spot at that depth, or is the zero vector
    /// when there is no antique.
    /// </summary>
    public static Vector3 GetScreenPosition(Vector3 worldPos)
    {
        Camera cam = Camera.main;
        Vector3 screenPosition = cam.WorldToScreenPoint(worldPos);
        AntiqueBase antique = MonoSingleton<GameManager>.Instance.CurrentAntique;
        if (antique == null)
        {
            return Vector3.zero;
        }

        screenPosition.z = Vector3.Distance(cam.transform.position, antique.transform.position);
        return cam.ScreenToWorldPoint(screenPosition);
    }

}
