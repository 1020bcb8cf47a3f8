/*
 * Raycasts from the mouse every frame and turns the result into enter, overlap and exit calls on
 * AntiquePart components. Detection pauses when a dialogue starts and resumes one second after the
 * dialogue's completion fade.
 */
using System.Collections;
using System.Collections.Generic;
using UnityEngine;

public class AntiquePartDetector : MonoBehaviour
{
    private Camera cam;
    private bool canDetect = true;
    [SerializeField] private LayerMask layer;
    private AntiquePart curPart;

    private void Start()
    {
        cam = Camera.main;

        EventManager.StartListening(EventName.OnDialogueStart, DetectInactive);
        EventManager.StartListening(EventName.OnDialogueCompleteFade, DetectActive);

        // When the dialogue manager reports AutoStart, detection begins disabled instead of
        // waiting for the dialogue start event.
        if (MonoSingleton_Destroy<DialogueManager>.Instance.AutoStart)
        {
            DetectInactive();
        }
    }

    private void Update()
    {
        if (!canDetect) return;

        Ray ray = cam.ScreenPointToRay(MonoSingleton<InputManager>.Instance.MousePosition);
        // Rays reach 1000 units and hit only colliders on the serialized layer mask; a hit
        // collider without an AntiquePart yields a null part.
        if (Physics.Raycast(ray, out RaycastHit hitInfo, 1000, layer))
        {
            AntiquePart prevPart = curPart;
            curPart = hitInfo.collider.GetComponent<AntiquePart>();
            // Transitions work like this: null to A calls A.MouseEnter; A to B calls A.MouseExit
            // and then B.MouseEnter; A to a collider without a part calls only A.MouseExit;
            // staying on A calls A.MouseOverlap every frame.
            if (prevPart != curPart)
            {
                if (prevPart == null)
                {
                    curPart?.MouseEnter();
                }
                else
                {
                    if (curPart)
                    {
                        prevPart?.MouseExit();
                        curPart?.MouseEnter();
                    }
                    else
                    {
                        prevPart?.MouseExit();
                    }
                }
            }
            else
            {
                curPart?.MouseOverlap();
            }
        }
        else
        {
            if (curPart)
            {
                curPart?.MouseExit();
                curPart = null;
            }
        }
    }

    private void DetectInactive()
    {
        // The hovered part receives MouseExit before detection stops, but curPart itself is kept.
        if (curPart)
            curPart?.MouseExit();

        canDetect = false;
    }

    private void DetectActive()
    {
        StartCoroutine(DetectActiveDelay());
    }

    private IEnumerator DetectActiveDelay()
    {
        // The one-second wait means a click that ends the dialogue does not immediately count as
        // hovering.
        yield return new WaitForSeconds(1f);

        canDetect = true;
    }

    private void OnDestroy()
    {
        EventManager.StopListening(EventName.OnDialogueStart, DetectInactive);
        EventManager.StopListening(EventName.OnDialogueCompleteFade, DetectActive);
    }
}
