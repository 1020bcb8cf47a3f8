using UnityEngine;

/// <summary>
/// Shows and hides an antique part's outline; it starts hidden.
/// </summary>
public class OutlineControl : MonoBehaviour
{
    [SerializeField] private Renderer[] outlineRenderers;

    private void Awake()
    {
        InactiveOutline();
    }

    public void ActiveOutline()
    {
        SetVisible(true);
    }

    public void InactiveOutline()
    {
        SetVisible(false);
    }

    private void SetVisible(bool visible)
    {
        foreach (var outlineRenderer in outlineRenderers)
        {
            outlineRenderer.enabled = visible;
        }
    }
}
