using UnityEngine;
using UnityEngine.InputSystem;
using UnityEngine.InputSystem.UI;
using UnityEngine.UI;
using UnityStandIn;
using Xunit;

namespace Game.Tests.Input
{
    public class GamepadTests
    {
        [Fact]
        public void StickMovesTheVirtualCursorAtTheSensitivitySetBySlider()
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
            Assert.Empty(Host.Problems);
        }
    }
}
