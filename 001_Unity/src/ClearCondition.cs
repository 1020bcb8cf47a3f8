/// <summary>
/// How an onboarding hint is cleared: by its clear event, or when the hint tab unlocks.
/// </summary>
public enum ClearCondition
{
    PerformAction,
    TabUnlock
}
