/// <summary>
/// A dialogue character's expression, named by the dialogue's Emotion command (the shipped
/// dialogue lines use Smile).
/// </summary>
public enum EmotionType
{
    Default,
    Smile
}
