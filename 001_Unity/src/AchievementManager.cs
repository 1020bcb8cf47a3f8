/*
 * Turns achievement events into Steam achievements. When Steam initializes in Awake, it listens
 * for achievement events that carry either an AchievementName or a raw string, and for the
 * game-clear event, and sends all of them to one string-based unlock. Game clear maps to a
 * per-antique id. The unlock writes and uploads only achievements not yet earned, so repeated
 * triggers have no effect.
 */
using System;
using Steamworks;
using UnityEngine;
using UnityEngine.InputSystem;
using UnityEngine.SceneManagement;


public class AchievementManager : MonoSingleton<AchievementManager>
{
    private void Awake()
    {
        if (SteamAPI.Init())
        {
            //이벤트 등록
            EventManager<AchievementName>.StartListening(EventName.OnAchievementClear, ClearAchievement);
            EventManager<string>.StartListening(EventName.OnAchievementClear, ClearAchievement);
            EventManager.StartListening(EventName.OnGameClear, ClearObject);
        }
    }

    private void ClearObject()
    {
        AntiqueData curData = MonoSingleton<GameManager>.instance.SelectedAntique;
        if (curData == null)
        {
            return;
        }
    
        string prefix = curData.antiqueName.ToString().ToUpperInvariant();
        // Example: an antiqueName whose text is Abc yields CLEAR_ABC.
        string achieveString = "CLEAR_" + prefix;
        ClearAchievement(achieveString);
    }

    private void ClearAchievement(AchievementName pchName)
    {
        ClearAchievement(pchName.ToString());
    }

    private void ClearAchievement(string name)
    {
        bool result;

        // GetAchievement must succeed and report the achievement as unearned; StoreStats then
        // sends the change to Steam.
        if (SteamManager.Initialized && SteamUserStats.GetAchievement(name, out result) && !result)
        {
            SteamUserStats.SetAchievement(name);
            SteamUserStats.StoreStats();
        }
    }

    [RuntimeInitializeOnLoadMethod(RuntimeInitializeLoadType.SubsystemRegistration)]
    private static void InitStatic()
    {
        // Statics persist between play sessions when domain reload is off, so the shutdown flag is
        // cleared before scenes load.
        MonoSingleton<AchievementManager>.shuttingDown = false;
    }

    private void OnDestroy()
    {
        EventManager.StopListening(EventName.OnGameClear, ClearObject);
        EventManager<AchievementName>.StopListening(EventName.OnAchievementClear, ClearAchievement);
        EventManager<string>.StopListening(EventName.OnAchievementClear, ClearAchievement);
    }
}
