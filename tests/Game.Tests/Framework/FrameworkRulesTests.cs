/*
 * Checks two framework rules. EventManager runs a trigger's listeners in the order they were
 * added, over the list as it stood when the trigger began, and keeps a separate listener list for
 * each payload type under the same event name. MonoSingleton finds an instance already in the
 * scene and keeps it across a scene load, while MonoSingleton_Destroy makes one when none exists
 * and loses it on load. After Application.Quit both report null.
 */
using System.Collections.Generic;
using UnityEngine;
using UnityEngine.SceneManagement;
using UnityStandIn;
using Xunit;

namespace Game.Tests.Framework
{
    public class FrameworkRulesTests
    {
        [Fact]
        public void ListenersRunInOrderOnASnapshotAndEachPayloadTypeHasItsOwn()
        {
            FrameworkScene.Boot();
            var heard = new List<string>();
            System.Action first = () => heard.Add("first");
            System.Action third = () => heard.Add("third");
            System.Action second = null;
            second = () =>
            {
                heard.Add("second");
                EventManager.StopListening(EventName.OnHighlightHold, first);
                EventManager.StartListening(EventName.OnHighlightHold, third);
            };
            EventManager.StopListening(EventName.OnHighlightHold, first);
            EventManager.StartListening(EventName.OnHighlightHold, first);
            EventManager.StartListening(EventName.OnHighlightHold, second);
            System.Action<int> typed = x => heard.Add("int " + x);
            EventManager<int>.StartListening(EventName.OnHighlightHold, typed);

            EventManager.TriggerEvent(EventName.OnHighlightHold);
            // During the first trigger, second removes first and adds third. First has already
            // run, and third is not in the list being walked, so third does not run yet.
            Assert.Equal(new[] { "first", "second" }, heard);

            heard.Clear();
            EventManager.TriggerEvent(EventName.OnHighlightHold);
            // No float listener exists, so this trigger reaches nobody; the int trigger reaches
            // only typed.
            EventManager<float>.TriggerEvent(EventName.OnHighlightHold, 1f);
            EventManager<int>.TriggerEvent(EventName.OnHighlightHold, 2);
            Assert.Equal(new[] { "second", "third", "int 2" }, heard);

            EventManager.StopListening(EventName.OnHighlightHold, second);
            EventManager.StopListening(EventName.OnHighlightHold, third);
            EventManager<int>.StopListening(EventName.OnHighlightHold, typed);
        }

        [Fact]
        public void SingletonsAreFoundOrMadeKeptOrDroppedOnLoadAndGoneAfterQuit()
        {
            FrameworkScene.Boot();
            var sceneManager = new GameObject("Achievements").AddComponent<AchievementManager>();
            Assert.Same(sceneManager, MonoSingleton<AchievementManager>.Instance);
            OnboardingManager onboarding = MonoSingleton_Destroy<OnboardingManager>.Instance;
            Assert.NotNull(onboarding);

            SceneManager.LoadScene(SceneType.ChapterScene.ToString());
            Engine.Frame();
            Assert.True(sceneManager);
            Assert.Same(sceneManager, MonoSingleton<AchievementManager>.Instance);
            // The old instance was destroyed by the load and compares false; Instance then makes a
            // new one.
            Assert.False(onboarding);
            Assert.NotSame(onboarding, MonoSingleton_Destroy<OnboardingManager>.Instance);

            Application.Quit();
            Assert.Null(MonoSingleton<AchievementManager>.Instance);
            Assert.Null(MonoSingleton_Destroy<OnboardingManager>.Instance);
            Assert.Empty(Host.Problems);
        }
    }
}
