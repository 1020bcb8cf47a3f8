using System.Collections.Generic;
using Localization;
using TMPro;
using UnityEngine;
using UnityEngine.InputSystem;
using UnityEngine.InputSystem.LowLevel;
using UnityEngine.UI;
using UnityStandIn;
using Xunit;

namespace Game.Tests.Input
{
    public class KeyBindingTests
    {
        [Fact]
        public void RebindTakesTheNextAllowedKeyShowsItAndResetRestoresTheDefault()
        {
            Host.Boot();
            InputManager input = InputManager.Instance;
            var pressed = new List<InputState>();
            input.StartListen(KeyActionType.Skip, s => pressed.Add(s));

            // The localization table, the row prefab and the controller, as the options scene holds them.
            var localization = new GameObject("Localization");
            localization.SetActive(false);
            localization.AddComponent<LocalizationManager>();
            localization.SetActive(true);
            GameObject prefab = Engine.CreatePrefab("Row");
            var label = new GameObject("Label").AddComponent<TextMeshProUGUI>();
            label.transform.SetParent(prefab.transform);
            var keyText = new GameObject("Key").AddComponent<TextMeshProUGUI>();
            keyText.transform.SetParent(prefab.transform);
            var row = prefab.AddComponent<KeyBindingElement>()
                .With("actionText", label.gameObject.AddComponent<LocalizedText>())
                .With("keyText", keyText)
                .With("selectable", prefab.AddComponent<Button>());
            var overlay = Host.Add<CanvasGroup>("Overlay");
            var content = new GameObject("Content").transform;
            Host.Add<KeyBindingUIController>("KeyBinding")
                .With("elementPrefab", row)
                .With("contentRoot", content)
                .With("inputActionAsset", input.PlayerInputAsset)
                .With("inputOverlay", overlay)
                .With("editableAction", new List<KeyBindingUIController.KeyActionText>
                {
                    new KeyBindingUIController.KeyActionText { actionType = KeyActionType.Skip, key = "Skip" }
                });
            Engine.Frame();
            KeyBindingElement skipRow = content.GetComponentInChildren<KeyBindingElement>();
            TMP_Text shown = skipRow.GetComponentsInChildren<TMP_Text>()[1];
            Assert.Equal("Space", shown.text);

            // The row's button starts the rebind; a gamepad button and the wheel are refused.
            skipRow.BindingStart();
            Assert.True(overlay.gameObject.activeSelf);
            Gamepad pad = InputSystem.AddDevice<Gamepad>();
            pad.Press(GamepadButton.South);
            Mouse.current.Scroll(new Vector2(0, 120));
            Engine.Frames(2);
            Assert.Equal("Space", shown.text);
            Keyboard.current.Press(Key.K);
            Engine.Frames(5);
            Keyboard.current.Release(Key.K);
            Engine.Frame();
            Assert.False(overlay.gameObject.activeSelf);
            Assert.Equal("K", shown.text);

            pressed.Clear();
            Keyboard.current.Press(Key.K);
            Engine.Frame();
            Keyboard.current.Release(Key.K);
            Keyboard.current.Press(Key.Space);
            Engine.Frame();
            Assert.Equal(new[] { InputState.Down, InputState.Up }, pressed);

            Keyboard.current.Release(Key.Space);
            Object.FindObjectOfType<KeyBindingUIController>().OnResetButtonClicked();
            Assert.Equal("Space", shown.text);
            Engine.Frame();
            pressed.Clear();
            Keyboard.current.Press(Key.Space);
            Engine.Frame();
            Assert.Equal(new[] { InputState.Down }, pressed);
            Assert.Empty(Host.Problems);
        }
    }
}
