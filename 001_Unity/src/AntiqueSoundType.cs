/// <summary>
/// The sounds an antique can hold in AntiqueData.soundDict.
/// </summary>
public enum AntiqueSoundType
{
    Clear,
    Rot_Move,
    Rot_Move_2,
    Rot_Move_Loop
}
