using System;
using System.Collections.Generic;

/// <summary>
/// Runs one of its owner's states at a time, found by StateNumber. It starts in the state with the
/// lowest number, and keeps named flags and objects that the states hand to each other.
/// </summary>
public class StateMachine<T>
{
    private readonly Dictionary<int, IState<T>> states = new Dictionary<int, IState<T>>();
    private readonly Dictionary<string, bool> bools = new Dictionary<string, bool>();
    private readonly Dictionary<string, object> objects = new Dictionary<string, object>();

    private IState<T> curState;
    private bool stopped;

    public int CurStateIndex { get; private set; } = -1;

    public StateMachine(T owner, IState<T>[] states)
    {
        int first = int.MaxValue;
        foreach (var state in states)
        {
            state.Parent = owner;
            state.OnAwake();
            this.states.Add(state.StateNumber, state);
            first = Math.Min(first, state.StateNumber);
        }

        if (this.states.Count > 0)
        {
            ChangeState(first);
        }
    }

    /// <summary>
    /// Exits the current state and enters the one numbered index. The new state is current before
    /// its OnEnter runs, so OnEnter may change state again.
    /// </summary>
    public void ChangeState(int index)
    {
        if (stopped)
        {
            return;
        }

        IState<T> next = states[index];
        curState?.OnExit();
        curState = next;
        CurStateIndex = index;
        curState.OnEnter();
    }

    /// <summary>
    /// Takes any of the state enums, which share one numbering.
    /// </summary>
    public void ChangeState(Enum state)
    {
        ChangeState(Convert.ToInt32(state));
    }

    public void OnUpdate()
    {
        curState?.OnUpdate();
    }

    /// <summary>
    /// Exits the current state and stops the machine, so no state keeps listening once its scene
    /// is going away.
    /// </summary>
    public void OnDisable()
    {
        curState?.OnExit();
        curState = null;
        CurStateIndex = -1;
        stopped = true;
    }

    /// <summary>
    /// False for a flag that was never set.
    /// </summary>
    public bool GetBool(string key)
    {
        return bools.TryGetValue(key, out bool value) && value;
    }

    public void SetBool(string key, bool value)
    {
        bools[key] = value;
    }

    /// <summary>
    /// Null for an object that was never set.
    /// </summary>
    public object GetObject(string key)
    {
        objects.TryGetValue(key, out object value);
        return value;
    }

    public void SetObject(string key, object value)
    {
        objects[key] = value;
    }
}
