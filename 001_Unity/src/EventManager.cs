using System;
using System.Collections.Generic;
using UnityEngine;

/// <summary>
/// Game-wide events by name. Listeners run in the order they subscribed; a handler may subscribe,
/// unsubscribe or raise events while an event runs, which changes only later raises.
/// </summary>
public static class EventManager
{
    private static readonly Dictionary<EventName, Action> events = new Dictionary<EventName, Action>();

    /// <summary>
    /// Clears the tables of the payload types too.
    /// </summary>
    internal static event Action Cleared;

    /// <summary>
    /// A play session starts with no listeners, even when the domain is not reloaded.
    /// </summary>
    [RuntimeInitializeOnLoadMethod(RuntimeInitializeLoadType.SubsystemRegistration)]
    private static void InitStatic()
    {
        events.Clear();
        Cleared?.Invoke();
    }

    public static void StartListening(EventName eventName, Action listener)
    {
        events.TryGetValue(eventName, out Action current);
        events[eventName] = current + listener;
    }

    public static void StopListening(EventName eventName, Action listener)
    {
        if (events.TryGetValue(eventName, out Action current))
        {
            events[eventName] = current - listener;
        }
    }

    public static void TriggerEvent(EventName eventName)
    {
        if (events.TryGetValue(eventName, out Action current))
        {
            current?.Invoke();
        }
    }
}

/// <summary>
/// Game-wide events with a payload; each payload type has its own listeners.
/// </summary>
public static class EventManager<T>
{
    private static readonly Dictionary<EventName, Action<T>> events = new Dictionary<EventName, Action<T>>();

    static EventManager()
    {
        EventManager.Cleared += events.Clear;
    }

    public static void StartListening(EventName eventName, Action<T> listener)
    {
        events.TryGetValue(eventName, out Action<T> current);
        events[eventName] = current + listener;
    }

    public static void StopListening(EventName eventName, Action<T> listener)
    {
        if (events.TryGetValue(eventName, out Action<T> current))
        {
            events[eventName] = current - listener;
        }
    }

    public static void TriggerEvent(EventName eventName, T value)
    {
        if (events.TryGetValue(eventName, out Action<T> current))
        {
            current?.Invoke(value);
        }
    }
}
