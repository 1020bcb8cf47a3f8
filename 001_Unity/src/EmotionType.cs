/// <summary>
/// A dialogue character's expression, named by the dialogue's Emotion command.
/// </summary>
public enum EmotionType
{
    Default
}
