/// <summary>
/// The post-processing volumes that dialogue can call for.
/// </summary>
public enum PostProcessingType
{
    Flashback
}
