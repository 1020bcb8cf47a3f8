using System.Collections.Generic;
using InHouse.UILibrary.Runtime.OnOff;
using TMPro;
using UnityEngine;
using UnityEngine.EventSystems;
using UnityEngine.InputSystem;
using UnityEngine.InputSystem.LowLevel;
using UnityEngine.UI;
using UnityStandIn;
using Xunit;

namespace Game.Tests.Input
{
    public class ResolutionDropDownTests
    {
        [Fact]
        public void ListsTheScreenSizesSetsTheChosenOneAndClosesOnEscapeOrAClickOutside()
        {
            Host.Boot();
            InputManager.Instance.Init();
            UIManager.Instance.Init();
            new GameObject("EventSystem").AddComponent<EventSystem>();
            var changed = new List<Vector2Int>();
            EventManager<Vector2Int>.StartListening(EventName.OnChangeResolution, changed.Add);

            // The item prefab and the dropdown of the settings window.
            GameObject prefab = Engine.CreatePrefab("Item");
            prefab.AddComponent<ResolutionItem>()
                .With("text", prefab.AddComponent<TextMeshProUGUI>())
                .With("hoverOnOff", prefab.AddComponent<OnOffGameObject>())
                .With("selectable", prefab.AddComponent<Button>());
            var list = new GameObject("List");
            list.AddComponent<ScrollRect>();
            var label = new GameObject("Label").AddComponent<TextMeshProUGUI>();
            var dropDown = InputScene.Add<ResolutionDropDown>("Resolution", null,
                "itemPrefab", prefab.GetComponent<ResolutionItem>(),
                "root", list.transform,
                "text", label,
                "dropDown", new GameObject("Toggle").AddComponent<OnOffGameObject>().With("targets", new List<GameObject> { list }),
                "arrow", new GameObject("Arrow").transform,
                "autoScroll", list.AddComponent<AutoScroll>(),
                "defaultSelectUI", list.AddComponent<DefaultSelectUI>());
            Engine.Frame();
            ResolutionItem[] items = list.GetComponentsInChildren<ResolutionItem>(true);
            Assert.Equal(8, items.Length);
            Assert.Equal("1920 x 1080", label.text);
            Assert.False(list.activeSelf);

            dropDown.ToggleDropDown();
            Assert.True(list.activeSelf);
            Assert.False(UIManager.Instance.PanelEmpty);
            ResolutionItem item = System.Array.Find(items, i => i.GetComponent<TMP_Text>().text == "1600 x 900");
            item.OnPressButton();
            Assert.Equal(1600, Screen.width);
            Assert.Equal(900, Screen.height);
            Assert.Equal("1600 x 900", label.text);
            Assert.Equal(new[] { new Vector2Int(1600, 900) }, changed);
            Assert.False(list.activeSelf);
            Assert.True(UIManager.Instance.PanelEmpty);

            dropDown.ToggleDropDown();
            Engine.Frame();
            Keyboard.current.Press(Key.Escape);
            Engine.Frame();
            Keyboard.current.Release(Key.Escape);
            Engine.Frame();
            Assert.False(list.activeSelf);
            Assert.True(UIManager.Instance.PanelEmpty);

            dropDown.ToggleDropDown();
            Engine.Frame();
            Mouse.current.MoveTo(new Vector2(10, 10));
            Mouse.current.Press(MouseButton.Left);
            Engine.Frames(2);
            Assert.False(list.activeSelf);
            Assert.True(UIManager.Instance.PanelEmpty);
            Assert.Empty(Host.Problems);
        }
    }
}
