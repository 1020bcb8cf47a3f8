/// <summary>
/// The LocalEvent keys the tool states listen on, as ToolEvent numbers: a click on a tool selects
/// it while it is unselected and puts it down while it is held.
/// </summary>
public static class ToolEvents
{
    public const int OnSelected = (int)ToolEvent.Clicked;
    public const int OnMouseEnter = (int)ToolEvent.MouseEnter;
    public const int OnTouchOverlapped = (int)ToolEvent.MouseOverlap;
    public const int OnMouseExit = (int)ToolEvent.MouseExit;
}
