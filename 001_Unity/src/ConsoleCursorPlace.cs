/*
 * Sits on a selectable UI element. When the EventSystem selects it, it asks the shared
 * ConsoleCursor to show the configured cursor over place. It also passes whether the parent canvas
 * is a screen-space overlay, so the cursor knows to use the position as screen pixels instead of
 * projecting it through the camera.
 */
using UnityEngine;
using UnityEngine.EventSystems;

public class ConsoleCursorPlace : MonoBehaviour, ISelectHandler
{
    [SerializeField]
    private RectTransform place;
    [SerializeField]
    private ConsoleCursor.ConsoleCursorType type = ConsoleCursor.ConsoleCursorType.Arrow;
    [SerializeField]
    private bool reverse;
    [SerializeField]
    private float scale = 1f;
    private Canvas canvas;

    private void Awake()
    {
        // Cached once here, so OnSelect can read its render mode.
        canvas = GetComponentInParent<Canvas>();
    }

    public void OnSelect(BaseEventData eventData)
    {
        if (canvas.renderMode == RenderMode.ScreenSpaceOverlay)
        {
            InputManager.Instance.ConsoleCursor.ShowCursor(place, type, reverse, true, scale);
        }
        else
        {
            InputManager.Instance.ConsoleCursor.ShowCursor(place, type, reverse, false, scale);
        }
    }
}
