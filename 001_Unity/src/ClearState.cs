/// <summary>
/// How far a stage is: locked, under way or cleared. A stage with no result is Lock.
/// </summary>
public enum ClearState
{
    Lock = 0,
    Progress,
    Clear
}
