/*
 * Raises a configurable achievement event at most once per play session across all instances,
 * because the fired flag is static.
 */
using UnityEngine;
using UnityEngine.SceneManagement;

public class FallingMeshAchievement : MonoBehaviour
{
    [SerializeField] private AchievementName achievementName = AchievementName.FLOWER_FALL;
    private static bool trigger = false;

    /// <summary>
    /// 업적 달성 트리거
    /// </summary>
    public void TriggerAchievement()
    {
        if (trigger)
        {
            return;
        }

        if (!trigger)
        {
            EventManager<AchievementName>.TriggerEvent(EventName.OnAchievementClear, achievementName);
            trigger = true;
        }
    }

    [RuntimeInitializeOnLoadMethod(RuntimeInitializeLoadType.SubsystemRegistration)]
    private static void InitStatic()
    {
        // Clears the shared flag before scenes load, so it starts false even when statics survive
        // between play sessions.
        trigger = false;
    }
}
