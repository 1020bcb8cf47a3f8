using System.Collections.Generic;
using System.IO;
using InHouse.UILibrary.Runtime.OnOff;
using UnityEngine;
using UnityEngine.InputSystem;
using UnityStandIn;
using Xunit;

namespace Game.Tests.Input
{
    public class UIPanelTests
    {
        private static void Tap(Key key)
        {
            Keyboard.current.Press(key);
            Engine.Frame();
            Keyboard.current.Release(key);
            Engine.Frame();
        }

        [Fact]
        public void PanelOpensOnEscapeFadesInAndClosesOnBackOrEscapeRaisingItsCloseEvent()
        {
            Host.Boot();
            InputManager.Instance.Init();
            UIManager.Instance.Init();
            UnityStandIn.BuildSettings.Scenes = new List<string> { "StartScene", "MainScene_Day" };
            MySceneManager.Instance.ChangeScene(SceneType.MainScene_Day);
            Engine.Frame();
            int closed = 0;
            EventManager.StartListening(EventName.OnPauseWindowInactive, () => closed++);
            int stackEmptied = 0;
            EventManager.StartListening(EventName.OnUIInActive, () => stackEmptied++);

            // The pause window of the cleaning scene, with its clean-mode switch.
            var window = new GameObject("Pause");
            window.SetActive(false);
            CanvasGroup group = window.AddComponent<CanvasGroup>();
            window.AddComponent<UIPanel>()
                .With("canvasGroup", group)
                .With("activeEventName", EventName.OnPauseWindowActive)
                .With("inactiveEventName", EventName.OnPauseWindowInactive)
                .With("activeScene", new List<SceneType> { SceneType.MainScene_Day });
            var cleanMode = InputScene.Add<CleanModeToggle>("CleanMode", window.transform,
                "toggle", new GameObject("Switch").AddComponent<OnOffGameObject>(),
                "tooltipAnimator", new GameObject("Tooltip").AddComponent<Animator>(),
                "toolTipButton", new GameObject("TooltipButton").AddComponent<TitleButton>());
            window.SetActive(true);
            Engine.Frame();
            Assert.False(window.activeSelf);

            Tap(Key.Escape);
            Assert.True(window.activeSelf);
            Assert.False(UIManager.Instance.PanelEmpty);
            Assert.True(group.alpha < 0.1f);
            // A second Escape during the fade-in is ignored: the panel stays open and on the stack.
            Tap(Key.Escape);
            Assert.True(window.activeSelf);
            Assert.False(UIManager.Instance.PanelEmpty);
            Assert.Equal(0, stackEmptied);
            Engine.RunSeconds(0.5f);
            Assert.Equal(1f, group.alpha);

            cleanMode.Toggle();
            string save = File.ReadAllText(Path.Combine(Application.persistentDataPath, "SaveData.json"));
            Assert.True(JsonUtility.FromJson<SaveData>(save).OptionData.CleanModeToggle);

            Tap(Key.Backspace);
            Engine.RunSeconds(0.3f);
            Assert.False(window.activeSelf);
            Assert.True(UIManager.Instance.PanelEmpty);
            Assert.Equal(1, closed);

            EventManager.TriggerEvent(EventName.OnPauseWindowActive);
            Engine.RunSeconds(0.5f);
            Assert.True(window.activeSelf);
            Tap(Key.Escape);
            Engine.RunSeconds(0.3f);
            Assert.False(window.activeSelf);
            Assert.Equal((2, 2), (closed, stackEmptied));
            Assert.Empty(Host.Problems);
        }
    }
}
