/// <summary>
/// Steam achievements; each name is the achievement's Steam API ID.
/// </summary>
public enum AchievementName
{
    COMPLETE_ENDING,
    FLOWER_FALL,
    MIDI_ECHO,
    OCARINA_SCALE,
    TELEPHONE_EASTEREGG
}
