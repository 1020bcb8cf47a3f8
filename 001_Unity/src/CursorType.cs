/// <summary>
/// The mouse cursors CursorController can show. The order is the order of VMouse's cursor icons,
/// which are indexed by this value.
/// </summary>
public enum CursorType
{
    Default,
    Dot,
    Grab,
    Rotate,
    Tool_Pincette
}
