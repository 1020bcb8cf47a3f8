using UnityEngine;

/// <summary>
/// One onboarding hint: its text key, the events that show and clear it, and the guide that
/// may follow it.
/// </summary>
[CreateAssetMenu(menuName = "SO/OnboardingData")]
public class OnboardingData : ScriptableObject
{
    [SerializeField] private string key;
    [SerializeField] private EventName appearEvent;
    [SerializeField] private EventName clearEvent;
    [SerializeField] private ClearCondition clearCondition;
    [SerializeField] private bool gamePadOnly;
    [SerializeField] private bool showGuide;
    [SerializeField] private GuideData guideData;

    public string Key => key;
    public EventName AppearEvent => appearEvent;
    public EventName ClearEvent => clearEvent;
    public ClearCondition ClearCondition => clearCondition;
    public bool GamePadOnly => gamePadOnly;
    public bool ShowGuide => showGuide;
    public GuideData GuideData => guideData;
}
