using UnityEngine;
using UnityEngine.Events;
using UnityEngine.EventSystems;

/// <summary>
/// A title-style button that reports the release of a press on it.
/// </summary>
public class TitleButton : MonoBehaviour, IPointerUpHandler
{
    public UnityEvent OnMouseUp = new UnityEvent();

    public void OnPointerUp(PointerEventData eventData)
    {
        OnMouseUp.Invoke();
    }
}
