/// <summary>
/// Pointer events on a tool, raised on its LocalEvent as ints by ToolMouseDetector.
/// </summary>
public enum ToolEvent
{
    MouseEnter,
    MouseOverlap,
    MouseExit,
    Clicked
}
