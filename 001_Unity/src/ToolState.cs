/*
 * Serves as the base for tool state-machine states, holding the owning tool and the
 * inspector-chosen state name. Each lifecycle hook fires its UnityEvent, so overrides must call
 * base to keep those events working.
 */
using UnityEngine;
using UnityEngine.Events;

public abstract class ToolState : MonoBehaviour, IState<ToolBase>
{
    [SerializeField] private ToolStateName toolState;
    [SerializeField] private UnityEvent onEnter;
    [SerializeField] private UnityEvent onExit;

    [SerializeField] private UnityEvent onUpdate;

    public ToolStateName State => toolState;
    public ToolBase Parent { get; set; }

    public int StateNumber
    {
        // The enum's integer value; the setter leaves it unchanged.
        get => (int)toolState;
        set { }
    }

    public virtual void OnAwake()
    {
    }

    public virtual void OnUpdate()
    {
        onUpdate?.Invoke();
    }

    public virtual void OnEnter()
    {
        onEnter?.Invoke();
    }

    public virtual void OnExit()
    {
        onExit?.Invoke();
    }
}
