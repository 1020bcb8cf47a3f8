/*
 * Fires perfect-clean achievements by counting saved stage results with progress of at least 100
 * and comparing that count to configured thresholds.
 */
using UnityEngine;
using System.Collections.Generic;
using System.Linq;


public class GameAchievement : MonoBehaviour
{
    [SerializeField] private PerfectCleanPair[] perfectCleanPairs;

    private void Start()
    {
        perfectCleanPairs = perfectCleanPairs
            .OrderByDescending(x => x.count)
            .ToArray();
    }

    public void CheckPerfectClean()
    {
        IReadOnlyList<StageResult> results = SaveSystem.CurSaveData.StageResults;
        int cleanCount = 0;
    
        foreach(var result in results)
        {
            if (result.Progress >= 100f)
            {
                cleanCount++;
            }
        }

        // Every pair whose threshold is met fires, highest count first because of the sort in
        // Start; with thresholds 1, 3 and 5 and three clean stages, 3 fires and then 1.
        foreach (var pair in perfectCleanPairs)
        {
            if (cleanCount >= pair.count)
            {
                EventManager<AchievementName>.TriggerEvent(EventName.OnAchievementClear, pair.achievementName);
            }
        }
    }

    [System.Serializable]
    private struct PerfectCleanPair
    {
        public int count;
        public AchievementName achievementName;
    }
}
