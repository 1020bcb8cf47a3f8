/*
 * Drives the story onboarding hints end to end. It boots the host, gives the first stage four
 * sequential hints and two event hints, and wakes the onboarding manager and players. Events and
 * simulated time are then fired in turn. The visible hint lines are read back after each step to
 * check when each hint appears, clears and gives way to the next, and that nothing shows after the
 * game is cleared.
 */
using System.Linq;
using TMPro;
using UnityEngine;
using UnityStandIn;
using Xunit;

namespace Game.Tests.Story
{
    public class OnboardingTests
    {
        /// <summary>
        /// Builds a hint by setting its named fields. When no appear event is given, None is used.
        /// </summary>
        private static OnboardingData Hint(string key, EventName clear, EventName appear = EventName.None)
        {
            return ScriptableObject.CreateInstance<OnboardingData>().With("key", key).With("clearEvent", clear).With("appearEvent", appear);
        }

        [Fact]
        public void StageHintsFollowTheFirstDialogueAndClearOnTheirEventsUntilTheGameIsCleared()
        {
            Host.Boot();
            StoryScene.Localization();
            var data = StoryScene.GameData(AntiqueType.Camera);
            data.stageDict.Values.First()[0].sequentialOnboardings = new[]
            {
                Hint("chapter_select", EventName.OnObjectRotateStart),
                Hint("diary_next", EventName.OnZoomStart),
                Hint("chapter_locked", EventName.None).With("clearCondition", ClearCondition.TabUnlock),
                Hint("diary_clean", EventName.None).With("clearCondition", ClearCondition.TabUnlock)
            };
            // Refined completion above this value is what meets the TabUnlock clear condition used
            // by the last two hints.
            data.stageDict.Values.First()[0].antiqueData.unlockPercentage = 50f;
            data.stageDict.Values.First()[0].eventOnboardings = new[] { Hint("result_skip", EventName.OnToolUseFinish, EventName.OnToolUseStart),
                Hint("chapter_select", EventName.OnZoomActiveEnd, EventName.OnObjectRotateEnd) };
            StoryScene.Managers(data);
            EventManager<int>.TriggerEvent(EventName.OnChangeStage, 0);

            var linePrefab = Engine.CreatePrefab("Line").AddComponent<TextMeshProUGUI>();
            var lines = new GameObject("Lines").transform;
            StoryScene.Woken<OnboardingManager>("Onboarding", m => m.With("linePrefab", linePrefab).With("lineParent", lines)
                .With("guide", new GameObject("Guide")).With("guideText", StoryScene.Text("GuideText")));
            new GameObject("OnboardingPlayer").AddComponent<OnboardingPlayer>();
            new GameObject("EventOnboardingPlayer").AddComponent<EventOnboardingPlayer>();
            new GameObject("Highlighter").AddComponent<DirtinessHighlighter>();
            // Joins the text of every line under the parent with "|", so "" means no hint is
            // visible.
            System.Func<string> shown = () => string.Join("|", lines.GetComponentsInChildren<TMP_Text>().Select(t => t.text));
            Engine.Frame();

            EventManager.TriggerEvent(EventName.OnStartClean);
            Assert.Equal("", shown());
            EventManager.TriggerEvent(EventName.OnDialogueEnd);
            Assert.Equal("Select", shown());
            // The second hint's clear event fires before that hint is shown, so it must not count;
            // "Next" still appears after the wait.
            EventManager.TriggerEvent(EventName.OnZoomStart);
            EventManager.TriggerEvent(EventName.OnObjectRotateStart);
            Engine.Frame();
            Assert.Equal("", shown());
            // A cleared hint's successor appears only after simulated time passes, not in the same
            // frame.
            Engine.RunSeconds(1.1f);
            Assert.Equal("Next", shown());

            EventManager.TriggerEvent(EventName.OnToolUseStart);
            // An event hint shows alongside the current sequential hint rather than replacing it.
            Assert.Equal("Next|Click to skip", shown());
            EventManager.TriggerEvent(EventName.OnToolUseFinish);
            Engine.Frame();
            Assert.Equal("Next", shown());

            EventManager.TriggerEvent(EventName.OnZoomStart);
            Engine.RunSeconds(1.1f);
            Assert.Equal("Locked", shown());
            // 60 exceeds the 50 percent unlock threshold, which clears "Locked" through its
            // TabUnlock condition.
            EventManager<float>.TriggerEvent(EventName.OnRefinedCompletionChange, 60f);
            Engine.RunSeconds(1.1f);
            Assert.Equal("", shown());
            Engine.RunSeconds(1.1f);
            Assert.Equal("Take it", shown());

            EventManager.TriggerEvent(EventName.OnGameClear);
            Engine.RunSeconds(1.1f);
            Assert.Equal("", shown());
            // This would bring in the second event hint, but after game clear nothing is shown.
            EventManager.TriggerEvent(EventName.OnObjectRotateEnd);
            Assert.Equal("", shown());
            Assert.Empty(Host.Problems);
        }
    }
}
