/*
 * Checks that AchievementManager sets each achievement through SteamClient once, whether it comes
 * from an AchievementTrigger, a string event or a stage clear. Steam's known IDs are every
 * AchievementName plus CLEAR_CHAPTER_1 and CLEAR_MUSICBOX. They are cleared in finally so other
 * tests start without them.
 */
using System;
using System.Linq;
using UnityStandIn;
using Xunit;

namespace Game.Tests.Framework
{
    public class AchievementTests
    {
        [Fact]
        public void AchievementsAreSetOnceThroughSteam()
        {
            FrameworkScene.Boot();
            SteamClient.KnownAchievements = Enum.GetNames(typeof(AchievementName)).Concat(new[] { "CLEAR_CHAPTER_1", "CLEAR_MUSICBOX" }).ToList();
            try
            {
                FrameworkScene.GameManager(FrameworkScene.GameData(AntiqueType.Camera, AntiqueType.MusicBox));
                MonoSingleton<AchievementManager>.Instance.Init();

                // A scene trigger that may fire again: the achievement is set and stored once.
                var trigger = Host.Add<AchievementTrigger>("Flower")
                    .With("achievementName", AchievementName.FLOWER_FALL).With("isOnce", false);
                trigger.TriggerAchievement();
                // The repeat sets nothing new and stores no stats, leaving one StoreStats call.
                trigger.TriggerAchievement();
                Assert.Equal(new[] { "FLOWER_FALL" }, SteamClient.Achieved);
                Assert.Equal(1, SteamClient.StoreStatsCalls);

                // The diary's chapter end sends the ID as a string.
                EventManager<string>.TriggerEvent(EventName.OnAchievementClear, "CLEAR_CHAPTER_1");
                EventManager<string>.TriggerEvent(EventName.OnAchievementClear, "CLEAR_CHAPTER_1");
                Assert.Contains("CLEAR_CHAPTER_1", SteamClient.Achieved);
                Assert.Equal(2, SteamClient.StoreStatsCalls);

                // Clearing a stage's antique sets CLEAR_<ANTIQUE>; an ID Steam does not know is not set.
                EventManager<int>.TriggerEvent(EventName.OnChangeStage, 1);
                EventManager.TriggerEvent(EventName.OnGameClear);
                EventManager<int>.TriggerEvent(EventName.OnChangeStage, 0);
                EventManager.TriggerEvent(EventName.OnGameClear);
                // The list is sorted first, so the check does not depend on the order the
                // achievements were set in.
                Assert.Equal(new[] { "CLEAR_CHAPTER_1", "CLEAR_MUSICBOX", "FLOWER_FALL" }, SteamClient.Achieved.OrderBy(x => x, StringComparer.Ordinal));
                Assert.Equal(3, SteamClient.StoreStatsCalls);
                Assert.Empty(Host.Problems);
            }
            finally
            {
                SteamClient.KnownAchievements = null;
            }
        }
    }
}
