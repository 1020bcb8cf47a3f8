/// <summary>
/// The tweezers' states, numbered as ToolStateName.
/// </summary>
public enum PincetteStateEnum
{
    Idle = (int)ToolStateName.Idle
}
