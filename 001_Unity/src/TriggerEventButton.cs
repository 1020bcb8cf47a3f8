/*
 * Raises the configured EventName through EventManager whenever the Button on this object is
 * clicked. Without a Button it logs an error and registers nothing.
 */
using UnityEngine;
using UnityEngine.UI;

public class TriggerEventButton : MonoBehaviour
{
    private Button button;
    [SerializeField] private EventName eventName;

    private void Awake()
    {
        button = GetComponent<Button>();

        if (button == null)
        {
            Debug.LogError($"{gameObject.name} Button Component is Null!");
            return;
        }
        
        button.onClick.AddListener(Trigger);

    }

    private void Trigger()
    {
        EventManager.TriggerEvent(eventName);
    }
}
