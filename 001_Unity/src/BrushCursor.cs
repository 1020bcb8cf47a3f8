using UnityEngine;

/// <summary>
/// The brush mark on the antique's surface. It sits on the painted point facing into the surface
/// and turns with the brush angle; its right and up axes are the brush square the paint rays are
/// spread over.
/// </summary>
public class BrushCursor : MonoBehaviour
{
    [SerializeField] private GameObject cursorVisual;

    public Transform InputCursorTrn => transform;

    /// <summary>
    /// Scales only the visual, so effects placed under the cursor keep their size.
    /// </summary>
    public void SetCursorScale(float scale)
    {
        cursorVisual.transform.localScale = Vector3.one * scale;
    }

    public void SetCursorVisible(bool visible)
    {
        cursorVisual.SetActive(visible);
    }

    public void UpdateCursorTransform(Vector3 position, Vector3 normal, float angle)
    {
        transform.position = position;
        transform.rotation = Quaternion.AngleAxis(angle, normal) * Quaternion.FromToRotation(Vector3.forward, -normal);
    }

    /// <summary>
    /// Also moves obj onto the painted point, so the tool's barnacle detector checks what lies
    /// under the brush.
    /// </summary>
    public void UpdateCursorTransform(Vector3 position, Vector3 normal, float angle, Transform obj)
    {
        UpdateCursorTransform(position, normal, angle);
        obj.position = position;
    }
}
