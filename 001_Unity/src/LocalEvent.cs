using System;
using System.Collections.Generic;

/// <summary>
/// One tool's own events. A key may be an int (the ToolEvent numbers), an EventName or a
/// ToolMessage; keys of different types never match, so an EventName never meets the ToolEvent
/// with the same number. Listeners run in the order they subscribed.
/// </summary>
public class LocalEvent
{
    private readonly Dictionary<object, Action> events = new Dictionary<object, Action>();

    public void StartListening(object key, Action listener)
    {
        events.TryGetValue(key, out Action current);
        events[key] = current + listener;
    }

    public void StopListening(object key, Action listener)
    {
        if (events.TryGetValue(key, out Action current))
        {
            events[key] = current - listener;
        }
    }

    public void TriggerEvent(object key)
    {
        if (events.TryGetValue(key, out Action current))
        {
            current?.Invoke();
        }
    }
}
