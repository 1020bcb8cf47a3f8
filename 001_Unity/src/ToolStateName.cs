/// <summary>
/// The states of a tool. Each ToolState picks its number here and the tool's StateMachine finds it
/// by that number, so names that stand for the same state share a number; ToolStateType and
/// PincetteStateEnum reuse these numbers. A tool starts in Deactivate, the lowest.
/// </summary>
public enum ToolStateName
{
    /// <summary>Resting on the table, unselected (UnSelectState).</summary>
    Deactivate = 0,
    /// <summary>Being picked up (SelectAnimationState).</summary>
    SelectAnimation = 1,
    /// <summary>Following the cursor above the antique (MoveState, AirBlowMoveState).</summary>
    Move = 2,
    /// <summary>On the antique's surface, ready to clean (SurfaceMoveState, SurfaceState_Pincette).</summary>
    SurfaceMove = 3,
    /// <summary>Dropping to the antique's depth on the way back to Move (DirectMoveState).</summary>
    DirectMove = 4,
    /// <summary>Cleaning (the BaseFillState kinds, AwlUseState, PincetteUseState).</summary>
    Using = 5,
    /// <summary>Being put back on the table (DeselectAnimationState).</summary>
    DeselectAnimation = 6,
    /// <summary>Deciding where a use ends (EndUseState, AirBlowEndUseState).</summary>
    EndUse = 7,
    /// <summary>Turning the cotton swab to its clean side (RotateCottonSwabState).</summary>
    ScrubFrontToBack = 8,
    /// <summary>Swapping the used cotton swab for a fresh one (ChangeCottonSwabState).</summary>
    ScrubBackToFront = 9,
    /// <summary>Gripping a barnacle (PincetteHoldState).</summary>
    PincetteHold = 10,
    /// <summary>Pulling a gripped barnacle loose (PincetteDistCheckState).</summary>
    PincetteDistCheck = 11,
    /// <summary>Pulling a vine (PincetteUseState_Vine).</summary>
    PincetteVine = 12,

    Selected = SelectAnimation,
    UnSelect = DeselectAnimation,
    Unselected = DeselectAnimation,
    Deselected = DeselectAnimation,
    /// <summary>Where a stroke or a jab returns to: the cursor, which finds the surface again.</summary>
    Idle = Move,
    Unuse = Move,
    AirBlowMove = Move,
    AirBlowUse = Using
}
