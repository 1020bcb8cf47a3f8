/*
 * Checks that scene buttons change the scene behind the BlackScreen's blink. After a click the
 * overlay fades toward black and only OnBlackScreenStart has fired. At full black the scene change
 * starts, raised both without a payload and with the target SceneType, and then the load
 * completes. Once the overlay has faded back, OnBlackScreenEnd fires. The listeners are removed in
 * finally so a failing assert cannot leave them registered.
 */
using System;
using System.Collections.Generic;
using UnityEngine;
using UnityEngine.EventSystems;
using UnityEngine.SceneManagement;
using UnityEngine.UI;
using UnityStandIn;
using Xunit;

namespace Game.Tests.Framework
{
    public class SceneChangeTests
    {
        [Fact]
        public void ButtonsChangeTheSceneBehindTheBlink()
        {
            FrameworkScene.Boot();
            var log = new List<string>();
            CanvasGroup overlay = FrameworkScene.BlackScreen();
            // The overlay's alpha is logged when the change starts, which shows the change begins
            // only at full black.
            Action start = () => log.Add("start " + overlay.alpha);
            Action<SceneType> startTo = scene => log.Add("to " + scene);
            Action complete = () => log.Add("loaded " + SceneManager.GetActiveScene().name);
            Action black = () => log.Add("black");
            Action clear = () => log.Add("clear");
            EventManager.StartListening(EventName.OnSceneChangeStart, start);
            EventManager<SceneType>.StartListening(EventName.OnSceneChangeStart, startTo);
            EventManager.StartListening(EventName.OnSceneChangeComplete, complete);
            EventManager.StartListening(EventName.OnBlackScreenStart, black);
            EventManager.StartListening(EventName.OnBlackScreenEnd, clear);
            try
            {
                var button = Host.Add<Button>("ToDiary");
                button.gameObject.AddComponent<ChangeSceneButton>().With("sceneType", SceneType.DiaryScene);
                Host.Click(button.gameObject);
                Engine.RunSeconds(0.5f);
                // Half a second in, the fade is under way but not done, and no scene event has
                // fired.
                Assert.InRange(overlay.alpha, 0.3f, 0.95f);
                Assert.Equal(new[] { "black" }, log);

                Engine.RunSeconds(0.55f);
                Assert.Equal(new[] { "black", "start 1", "to DiaryScene", "loaded DiaryScene" }, log);
                Assert.Equal(SceneType.DiaryScene, MySceneManager.Instance.CurrentScene);
                Engine.RunSeconds(1.2f);
                Assert.Equal("clear", log[^1]);

                // In the diary, the main menu button leads to the chapter screen.
                log.Clear();
                // The diary scene gets its own BlackScreen and overlay for the next change.
                overlay = FrameworkScene.BlackScreen();
                var menu = Host.Add<TitleButton>("MainMenu").gameObject.AddComponent<MainMenuButton>();
                Engine.Frame();
                // The main menu button is driven by a pointer-up event through ExecuteEvents
                // rather than a click.
                ExecuteEvents.Execute(menu.gameObject, new PointerEventData(EventSystem.current), ExecuteEvents.pointerUpHandler);
                // A wait of 1.05 seconds covers the same fade to black and load as in the first
                // change.
                Engine.RunSeconds(1.05f);
                Assert.Equal(new[] { "black", "start 1", "to ChapterScene", "loaded ChapterScene" }, log);
                Engine.RunSeconds(1.2f);
                Assert.Equal("clear", log[^1]);
                Assert.Empty(Host.Problems);
            }
            finally
            {
                EventManager.StopListening(EventName.OnSceneChangeStart, start);
                EventManager<SceneType>.StopListening(EventName.OnSceneChangeStart, startTo);
                EventManager.StopListening(EventName.OnSceneChangeComplete, complete);
                EventManager.StopListening(EventName.OnBlackScreenStart, black);
                EventManager.StopListening(EventName.OnBlackScreenEnd, clear);
            }
        }
    }
}
