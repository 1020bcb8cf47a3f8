/*
 * Invokes an inspector-assigned UnityEvent whenever a pointer click lands on this UI object.
 */
using UnityEngine;
using UnityEngine.Events;
using UnityEngine.EventSystems;

public class UIClick : MonoBehaviour, IPointerClickHandler
{
    [SerializeField] private UnityEvent clickEvent;
    
    public void OnPointerClick(PointerEventData eventData)
    {
        clickEvent?.Invoke();
    }
}
