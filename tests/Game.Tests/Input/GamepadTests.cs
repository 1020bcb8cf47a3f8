using System.Collections.Generic;
using UnityEngine;
using UnityEngine.EventSystems;
using UnityEngine.InputSystem;
using UnityEngine.InputSystem.LowLevel;
using UnityEngine.InputSystem.UI;
using UnityEngine.UI;
using UnityStandIn;
using Xunit;

namespace Game.Tests.Input
{
    public class GamepadTests
    {
        [Fact]
        public void OptionsSetTheStickCursorSpeedAndWhetherTheGamepadVibrates()
        {
            Host.Boot();
            Gamepad pad = InputSystem.AddDevice<Gamepad>();
            Slider slider = new GameObject("Slider").AddComponent<Slider>();
            InputScene.Add<SensitivitySlider>("Sensitivity", null, "slider", slider);

            var cursor = new GameObject("Cursor").AddComponent<RectTransform>();
            cursor.anchoredPosition = new Vector2(100, 100);
            Image visual = new GameObject("Visual").AddComponent<Image>();
            visual.transform.SetParent(cursor);
            var virtualMouse = InputScene.Add<VirtualMouseInput>("VirtualMouse", null,
                "m_CursorTransform", cursor,
                "m_StickAction", new InputActionProperty(new InputAction("Stick", InputActionType.Value, "<Gamepad>/leftStick")));
            InputScene.Add<VMouse>("VMouse", null,
                "target", cursor, "virtualMouseInput", virtualMouse,
                "canvasScaler", new GameObject("Canvas").AddComponent<CanvasScaler>(),
                "cursorIcons", new Sprite[0], "cursorVisual", visual);
            Engine.Frame();

            slider.value = 1f;
            EventManager.TriggerEvent(EventName.OnUIInActive);
            pad.SetLeftStick(new Vector2(1, 0));
            Engine.Frames(5);
            float start = InputManager.Instance.MousePosition.x;
            Engine.RunSeconds(0.5f);

            Assert.Equal(1100f, SaveSystem.CurSaveData.OptionData.GamePadCursorSpeed);
            Assert.InRange(InputManager.Instance.MousePosition.x - start, 540f, 560f);
            Assert.Equal(cursor.anchoredPosition.x, VMouse.Position.x, 1f);

            // The vibration switch's click turns the option off, then on again.
            var vibration = InputScene.Add<VibrationToggle>("Vibration", null,
                "switchToggle", new GameObject("Switch").AddComponent<InHouse.UILibrary.Runtime.OnOff.OnOffGameObject>());
            Engine.Frame();
            vibration.Toggle();
            InputManager.Instance.Vibrate(0.25f, 0.35f, 0.2f);
            Assert.Equal(0f, pad.StandInLowFrequencyMotorSpeed);
            vibration.Toggle();
            InputManager.Instance.Vibrate(0.25f, 0.35f, 0.2f);
            Assert.Equal(0.35f, pad.StandInHighFrequencyMotorSpeed);
            Engine.RunSeconds(0.25f);
            Assert.Equal(0f, pad.StandInHighFrequencyMotorSpeed);
            Assert.Empty(Host.Problems);
        }

        [Fact]
        public void GamepadSelectsTheTopPageDefaultAndTheConsoleCursorFollowsTheSelection()
        {
            Host.Boot();
            InputManager.Instance.Init();
            var events = new GameObject("EventSystem").AddComponent<EventSystem>();
            InputScene.Add<UINavigation>("Navigation", null, "eventSystem", events);
            var cursors = new[] { new GameObject("Rect").AddComponent<RectTransform>(), new GameObject("Arrow").AddComponent<RectTransform>() };
            InputScene.Add<ConsoleCursor>("ConsoleCursor", null, "cursors", cursors,
                "canvasGroup", new GameObject("Group").AddComponent<CanvasGroup>());
            Transform canvas = new GameObject("Canvas").AddComponent<Canvas>().transform;
            Button[] Page(string name, float y)
            {
                var page = new GameObject(name).AddComponent<RectTransform>();
                page.SetParent(canvas);
                page.gameObject.SetActive(false);
                var buttons = new Button[2];
                for (int i = 0; i < 2; i++)
                {
                    var rect = new GameObject(name + i).AddComponent<RectTransform>();
                    rect.SetParent(page);
                    rect.anchoredPosition = new Vector2(0, y - 100 * i);
                    buttons[i] = rect.gameObject.AddComponent<Button>();
                    buttons[i].gameObject.AddComponent<ConsoleCursorPlace>().With("place", buttons[i].transform);
                }
                page.gameObject.AddComponent<DefaultSelectUI>().With("selectableList", new List<Selectable>(buttons));
                page.gameObject.SetActive(true);
                return buttons;
            }
            Button[] options = Page("Options", 200);
            Gamepad pad = InputSystem.AddDevice<Gamepad>();
            pad.Press(GamepadButton.South);
            Engine.Frames(3);
            Assert.Same(options[0].gameObject, events.currentSelectedGameObject);
            Assert.Equal(options[0].transform.position, (Vector3)cursors[1].anchoredPosition);
            Assert.True(cursors[1].gameObject.activeSelf);

            ExecuteEvents.Execute(options[0].gameObject, new AxisEventData(events) { moveDir = MoveDirection.Down }, ExecuteEvents.moveHandler);
            Engine.Frame();
            Assert.Same(options[1].gameObject, events.currentSelectedGameObject);
            Assert.Equal(options[1].transform.position, (Vector3)cursors[1].anchoredPosition);

            Button[] popup = Page("Popup", -200);
            Engine.Frames(2);
            Assert.Same(popup[0].gameObject, events.currentSelectedGameObject);
            popup[0].transform.parent.gameObject.SetActive(false);
            Engine.Frame();
            Assert.Same(options[0].gameObject, events.currentSelectedGameObject);
            Assert.Equal(options[0].transform.position, (Vector3)cursors[1].anchoredPosition);
            Assert.Empty(Host.Problems);
        }
    }
}
