/// <summary>
/// The game's input actions; each name is the name of an action in the PlayerInputDefault asset.
/// </summary>
public enum KeyActionType
{
    Clean,
    Clicked,
    Back,
    Escape,
    Select,
    Skip,
    WrapUp,
    Hint,
    DialogueNext,
    DeselectTool,
    Move,
    Rotate,
    ResetObject,
    ZoomIn,
    ZoomOut,
    ZoomOn,
    RotationStick,
    MovementStick,
    DefaultStick,
    RotateTool_Clockwise,
    RotateTool_Anticlockwise,
    Pick_AirBlowGun,
    Pick_Cloth,
    Pick_Sponge,
    Pick_ToothBrush
}
