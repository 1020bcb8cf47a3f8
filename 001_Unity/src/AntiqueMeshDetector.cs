/*
 * Announces which antique mesh part lies under the cursor during tool use. The hover callback,
 * attached on tool-use start, raises OnChangeAntiqueMesh whenever the part found for the hit
 * object differs from the last one. Tool-use finish detaches the callback and announces null.
 */
using UnityEngine;

public class AntiqueMeshDetector : MonoBehaviour
{
    private AntiqueMesh_Part antiqueMeshPart;

    private void Start()
    {
        EventManager.StartListening(EventName.OnToolUseStart, OnToolUseStart);
        EventManager.StartListening(EventName.OnToolUseFinish, OnToolUseStop);
    }

    private void OnToolUseStart()
    {
        MonoSingleton<CleanManager>.Instance.OnMouseOverlappedObject += OnMouseOverlappedObject;
    }

    private void OnToolUseStop()
    {
        MonoSingleton<CleanManager>.Instance.OnMouseOverlappedObject -= OnMouseOverlappedObject;

        // Announcing null and clearing the field makes the next stroke announce its part again,
        // even if it is the same part as before.
        EventManager<AntiqueMesh_Part>.TriggerEvent(EventName.OnChangeAntiqueMesh, null);
        antiqueMeshPart = null;
    }

    private void OnMouseOverlappedObject(RaycastHit hitInfo)
    {
        GameObject obj = hitInfo.collider.gameObject;
        AntiqueMesh_Part currenAntiqueMeshPart = MonoSingleton<GameManager>.Instance.CurrentAntique.GetAntiqueMeshPart(obj);

        if (this.antiqueMeshPart != currenAntiqueMeshPart)
        {
            EventManager<AntiqueMesh_Part>.TriggerEvent(EventName.OnChangeAntiqueMesh, currenAntiqueMeshPart);
        }
        
        // Stored after the comparison, so the next hover compares against this part.
        this.antiqueMeshPart = currenAntiqueMeshPart;
    }

    private void OnDestroy()
    {
        if (MonoSingleton<CleanManager>.Instance)
        {
            MonoSingleton<CleanManager>.Instance.OnMouseOverlappedObject -= OnMouseOverlappedObject;
        }

        EventManager.StopListening(EventName.OnToolUseStart, OnToolUseStart);
        EventManager.StopListening(EventName.OnToolUseFinish, OnToolUseStop);
    }
}
