/// <summary>
/// Names the tool states use to change state, numbered as ToolStateName.
/// </summary>
public enum ToolStateType
{
    /// <summary>Back on the table, where a put-back tool ends.</summary>
    Idle = (int)ToolStateName.Deactivate,
    Move = (int)ToolStateName.Move,
    SurfaceMove = (int)ToolStateName.SurfaceMove,
    DirectMove = (int)ToolStateName.DirectMove,
    ShineVFX = (int)ToolStateName.Using,
    LeftClick = (int)ToolStateName.Using,
    Deselect = (int)ToolStateName.DeselectAnimation,
    Disable = (int)ToolStateName.DeselectAnimation,
    UnSelected = (int)ToolStateName.DeselectAnimation,
    /// <summary>A use ended over the antique: back on its surface.</summary>
    Drag = (int)ToolStateName.SurfaceMove,
    EndUse = (int)ToolStateName.EndUse,
    GamePlay = (int)ToolStateName.PincetteHold,
    RightClick = (int)ToolStateName.PincetteDistCheck,
    Scissors = (int)ToolStateName.PincetteVine
}
