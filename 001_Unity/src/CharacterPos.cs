/// <summary>
/// The side of the dialogue box a character stands on.
/// </summary>
public enum CharacterPos
{
    Left,
    Right
}
