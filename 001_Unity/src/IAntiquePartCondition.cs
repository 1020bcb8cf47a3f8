/// <summary>
/// A check an AntiquePart must pass before it can be clicked.
/// </summary>
public interface IAntiquePartCondition
{
    bool CanTrigger();
}
