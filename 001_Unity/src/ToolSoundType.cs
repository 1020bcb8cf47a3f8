/// <summary>
/// The sounds a tool can hold in ToolDataSO.soundDict.
/// </summary>
public enum ToolSoundType
{
    PickUp,
    Put,
    DirectionChange
}
