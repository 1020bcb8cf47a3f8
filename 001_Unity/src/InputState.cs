/// <summary>
/// The phase InputManager passes to its listeners: Down on the press frame, Hold on each later
/// frame while held, Up on release. The other names are older spellings of press and release.
/// </summary>
public enum InputState
{
    Down,
    Hold,
    Up,
    Start = Down,
    Started = Down,
    Began = Down,
    OnKeyDown = Down,
    Perform = Down,
    Canceled = Up
}
