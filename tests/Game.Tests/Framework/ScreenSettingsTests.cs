using System.Collections.Generic;
using System.IO;
using InHouse.UILibrary.Runtime.OnOff;
using Player;
using TMPro;
using UnityEngine;
using UnityEngine.UI;
using UnityStandIn;
using Xunit;

namespace Game.Tests.Framework
{
    public class ScreenSettingsTests
    {
        private static GameObject Switch(out OnOffGameObject onOff)
        {
            var shown = new GameObject("On");
            onOff = Host.Add<OnOffGameObject>("Switch").With("targets", new List<GameObject> { shown });
            return shown;
        }

        [Fact]
        public void OptionsChangeTheScreenAndResolutionChangesReachTheCanvasAndTexture()
        {
            FrameworkScene.Boot();
            GameObject fullShown = Switch(out OnOffGameObject fullSwitch);
            var fullButton = Host.Add<Button>("FullScreen");
            fullButton.onClick.AddListener(fullButton.gameObject.AddComponent<FullScreenToggle>().With("switchToggle", fullSwitch).Toggle);
            var dropDown = Host.Add<TMP_Dropdown>("FullScreenDropDown");
            dropDown.gameObject.AddComponent<FullScreenDropDown>().With("dropDown", dropDown);
            GameObject vsyncShown = Switch(out OnOffGameObject vsyncSwitch);
            var vsyncButton = Host.Add<Button>("VSync");
            vsyncButton.onClick.AddListener(vsyncButton.gameObject.AddComponent<VsyncToggle>().With("switchToggle", vsyncSwitch).Toggle);
            var rtScaler = Host.Add<Camera>("Camera").gameObject.AddComponent<RTScaler>();
            var canvas = Host.Add<Canvas>("Canvas");
            var canvasScaler = canvas.gameObject.AddComponent<CanvasScaler>();
            canvasScaler.referenceResolution = new Vector2(1920f, 1080f);
            canvas.gameObject.AddComponent<FixedResolutionCanvas>();
            Engine.Frame();
            Assert.True(fullShown.activeSelf);
            Assert.Equal(0, dropDown.value);
            Assert.True(vsyncShown.activeSelf);

            Host.Click(fullButton.gameObject);
            Assert.False(Screen.fullScreen);
            Assert.False(fullShown.activeSelf);
            dropDown.value = 1;
            dropDown.value = 0;
            Assert.True(Screen.fullScreen);
            Assert.Equal((1920, 1080), (Screen.width, Screen.height));

            Host.Click(vsyncButton.gameObject);
            Assert.Equal(0, QualitySettings.vSyncCount);
            Assert.False(vsyncShown.activeSelf);
            Assert.Contains("\"vSync\": false", File.ReadAllText(Path.Combine(Application.persistentDataPath, "SaveData.json")));

            Assert.Equal((1920, 1080, 1f), (rtScaler.RT.width, rtScaler.RT.height, canvasScaler.matchWidthOrHeight));
            int heard = 0;
            System.Action onChange = () => heard++;
            EventManager.StartListening(EventName.OnChangeResolution, onChange);
            ScreenUtils.SetResolution(new Vector2Int(1280, 1024));
            EventManager.StopListening(EventName.OnChangeResolution, onChange);
            Assert.Equal(1, heard);
            Assert.Equal((1280, 1024, true), (Screen.width, Screen.height, Screen.fullScreen));
            Assert.Equal((1280, 1024, 0f), (rtScaler.RT.width, rtScaler.RT.height, canvasScaler.matchWidthOrHeight));
            Assert.Empty(Host.Problems);

            // Started again on the same save, the saved V-sync holds before the options are opened.
            Engine.Boot();
            BootScene.Load();
            Engine.Frame();
            Assert.Equal(0, QualitySettings.vSyncCount);
        }
    }
}
