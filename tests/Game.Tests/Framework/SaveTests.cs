/*
 * Follows a save file through a whole cycle. Clearing all stages and moving the sensitivity slider
 * write SaveData.json, and a fresh boot on the same data folder reads the results and options
 * back. The reset button then closes the open pause panel and empties the save, and
 * ClearAllStage.ResetAll refills it with locked stages. The data folder comes from an environment
 * variable that is set again before each Engine.Boot.
 */
using System;
using System.IO;
using System.Linq;
using UnityEngine;
using UnityEngine.UI;
using UnityStandIn;
using Xunit;

namespace Game.Tests.Framework
{
    public class SaveTests
    {
        private static readonly AntiqueType[] Antiques = { AntiqueType.Camera, AntiqueType.MusicBox, AntiqueType.Telephone };

        [Fact]
        public void ResultsAndOptionsAreSavedReadBackAndReset()
        {
            FrameworkScene.Boot();
            // The variable is read once so each later boot can be pointed back at this run's
            // folder.
            string root = Environment.GetEnvironmentVariable("UNITY_STANDIN_ROOT");
            FrameworkScene.GameManager(FrameworkScene.GameData(Antiques));

            // The debug menu clears every stage (and opens the chapter scene); then the options'
            // sensitivity slider is moved.
            Host.Add<ClearAllStage>("Debug").ClearAll();
            Engine.Frame();
            Assert.Equal("ChapterScene", UnityEngine.SceneManagement.SceneManager.GetActiveScene().name);
            var slider = Host.Add<Slider>("Sensitivity");
            slider.gameObject.AddComponent<SensitivitySlider>().With("slider", slider);
            Engine.Frame();
            slider.value = 0.9f;
            // The file already exists right after the value changes, with no frame run in between.
            Assert.True(File.Exists(Path.Combine(Application.persistentDataPath, "SaveData.json")));

            // A fresh start on the same data folder reads them back.
            Environment.SetEnvironmentVariable("UNITY_STANDIN_ROOT", root);
            Engine.Boot();
            FrameworkScene.GameManager(FrameworkScene.GameData(Antiques));
            SaveData save = SaveSystem.CurSaveData;
            Assert.Equal(Antiques, save.StageResults.Select(r => r.Antique));
            Assert.All(save.StageResults, r => Assert.Equal((100f, ClearState.Clear), (r.Progress, r.State)));
            // Three cleared stages give ClearStage 2; once they are locked again it reads -1.
            Assert.Equal(2, save.ClearStage);
            Assert.Equal(1000f, save.OptionData.GamePadCursorSpeed, 2);

            // The reset button: an open panel is closed and the save emptied on disk.
            FrameworkScene.BlackScreen();
            var pause = Host.Add<CanvasGroup>("Pause");
            var panel = pause.gameObject.AddComponent<UIPanel>().With("canvasGroup", pause)
                .With("activeEventName", EventName.OnPauseWindowActive);
            Engine.Frame();
            EventManager.TriggerEvent(EventName.OnPauseWindowActive);
            // The panel is opened through its activation event, and UIManager has taken it in 0.6
            // seconds later.
            Engine.RunSeconds(0.6f);
            Assert.False(MonoSingleton<UIManager>.Instance.PanelEmpty);
            int resets = 0;
            EventManager.StartListening(EventName.OnResetUserData, () => resets++);
            var button = Host.Add<Button>("Reset");
            button.onClick.AddListener(button.gameObject.AddComponent<ResetData>().ResetAllData);
            Host.Click(button.gameObject);
            Assert.Equal(1, resets);
            // The panel list empties at once on the click, while the panel's object goes inactive
            // only within the next 0.5 seconds.
            Assert.True(MonoSingleton<UIManager>.Instance.PanelEmpty);
            Engine.RunSeconds(0.5f);
            Assert.False(panel.gameObject.activeSelf);
            Environment.SetEnvironmentVariable("UNITY_STANDIN_ROOT", root);
            Engine.Boot();
            Assert.Empty(SaveSystem.CurSaveData.StageResults);
            // After the reset, a new boot finds no stage results and the cursor speed back at 600.
            Assert.Equal(600f, SaveSystem.CurSaveData.OptionData.GamePadCursorSpeed);

            // The debug menu's reset locks every stage again.
            FrameworkScene.GameManager(FrameworkScene.GameData(Antiques));
            Host.Add<ClearAllStage>("Debug").ResetAll();
            Assert.All(SaveSystem.CurSaveData.StageResults, r => Assert.Equal((0f, ClearState.Lock), (r.Progress, r.State)));
            Assert.Equal(3, SaveSystem.CurSaveData.StageResults.Count);
            Assert.Equal(-1, SaveSystem.CurSaveData.ClearStage);
            Engine.Frames(2);
            Assert.Empty(Host.Problems);
        }
    }
}
