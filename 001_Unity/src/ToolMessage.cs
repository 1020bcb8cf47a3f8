/// <summary>
/// Messages on a tool's LocalEvent.
/// </summary>
public enum ToolMessage
{
    OnSkipDone
}
