/*
 * Tracks which AntiquePart is under the mouse by raycasting each frame against the layer mask. It
 * sends MouseEnter and MouseExit only when the hit part changes. DetectInactive and DetectActive
 * pause and resume detection.
 */
using InHouse.Extensions.Runtime;
using UnityEngine;

public class CreditInteractionDetector : MonoBehaviour
{
    private Camera cam;

    [SerializeField] private LayerMask layer;

    private bool canDetect = true;

    private AntiquePart curPart;

    private void Start()
    {
        cam = Camera.main;

        // Lets every AntiquePart in the scene react while UI is shown.
        FindObjectsOfType<AntiquePart>().ForEach(x => x.SetCanTriggerOnUI(true));
    }

    private void Update()
    {
        if (!canDetect) return;

        if (Physics.Raycast(cam.ScreenPointToRay(MonoSingleton<InputManager>.Instance.MousePosition),
            out var hit, 1000f, layer))
        {
            // A hit collider without an AntiquePart sets curPart to null, which counts as leaving
            // the previous part.
            var beforeAntiquePart = curPart;
            curPart = hit.collider.GetComponent<AntiquePart>();

            if (beforeAntiquePart != curPart)
            {
                // Entering from nothing only needs MouseEnter; switching parts needs MouseExit on
                // the old part first.
                if (beforeAntiquePart == null)
                {
                    curPart?.MouseEnter();
                    return;
                }

                if (curPart)
                {
                    beforeAntiquePart?.MouseExit();
                    curPart?.MouseEnter();
                    return;
                }

                if (curPart == null)
                {
                    beforeAntiquePart?.MouseExit();
                    return;
                }
            }
        }
        else
        {
            // A missed raycast ends the hover and clears curPart, so the next hit on the same part
            // sends MouseEnter again.
            if (curPart)
            {
                curPart?.MouseExit();
                curPart = null;
            }
        }
    }

    /// <summary>
    /// Sends MouseExit but keeps curPart.
    /// </summary>
    private void DetectInactive()
    {
        if (curPart)
        {
            curPart?.MouseExit();
        }

        canDetect = false;
    }

    private void DetectActive()
    {
        canDetect = true;
    }

    private void OnDestroy()
    {
        EventManager.StopListening(EventName.OnDialogueStart, DetectInactive);
        EventManager.StopListening(EventName.OnDialogueEnd, DetectActive);
    }
}
