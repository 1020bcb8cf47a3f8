/*
 * Forwards EventSystem select and deselect events on this object to inspector-assigned
 * UnityEvents, such as highlight effects during keyboard or gamepad navigation.
 */
using UnityEngine;
using UnityEngine.Events;
using UnityEngine.EventSystems;

public class SelectableUI : MonoBehaviour, ISelectHandler, IDeselectHandler
{
    [SerializeField] private UnityEvent onSelect;
    [SerializeField] private UnityEvent onDeselect;
    
    public void OnSelect(BaseEventData eventData)
    {
        onSelect?.Invoke();
    }

    public void OnDeselect(BaseEventData eventData)
    {
        onDeselect?.Invoke();
    }
}
