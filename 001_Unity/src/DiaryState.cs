/// <summary>
/// Why the diary is being shown, which decides where its complete button leads.
/// </summary>
public enum DiaryState
{
    None,
    AntiqueStart,
    AntiqueComplete,
    Prologue,
    Ending
}
