using UnityEngine;

/// <summary>
/// 스팀 업적을 트리거 하기 위한 클래스
/// </summary>
public class AchievementTrigger : MonoBehaviour
{
    [SerializeField] private AchievementName achievementName;
    [SerializeField] private bool isOnce = true;
    private bool trigger = false;


    /// <summary>
    /// 업적 달성 트리거
    /// </summary>
    public void TriggerAchievement()
    {
        // With isOnce off, every call raises the event again. Duplicates stop at the manager's
        // locked check.
        if (isOnce && trigger)
        {
            return;
        }

        if (!trigger || !isOnce)
        {
            EventManager<AchievementName>.TriggerEvent(EventName.OnAchievementClear, achievementName);
            trigger = true;
        }
    }
}
