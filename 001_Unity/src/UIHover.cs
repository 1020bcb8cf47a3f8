/*
 * Invokes inspector-assigned UnityEvents when the pointer enters this UI object's raycast area and
 * again when it leaves.
 */
using UnityEngine;
using UnityEngine.Events;
using UnityEngine.EventSystems;

public class UIHover : MonoBehaviour, IPointerEnterHandler, IPointerExitHandler
{
    [SerializeField] private UnityEvent enterEvent;
    [SerializeField] private UnityEvent exitEvent;
    
    public void OnPointerEnter(PointerEventData eventData)
    {
        enterEvent?.Invoke();
    }

    public void OnPointerExit(PointerEventData eventData)
    {
        exitEvent?.Invoke();
    }
}
