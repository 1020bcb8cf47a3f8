/*
 * Raises the COMPLETE_ENDING achievement event when called, but only if the current save records
 * ProgressEnding.
 */
using UnityEngine;

public class EndingCompleteAchievement : MonoBehaviour
{
    public void TriggerAchievement()
    {
        if (SaveSystem.CurSaveData.ProgressEnding)
        {
            EventManager<AchievementName>.TriggerEvent(EventName.OnAchievementClear, AchievementName.COMPLETE_ENDING);
        }
    }
}
