/// <summary>
/// A setting control that applies the chosen option.
/// </summary>
public interface ISettingApply
{
    void OnApply(int value);
}
