/*
 * Checks how a cleaning stage ends. Build puts the brush, perfection check, percent slider,
 * success UI, clear camera and an animated antique prefab into a StageScene, counts OnGameClear in
 * clears, and loads it. Each test then scrubs spots and reads the percent text, the clear count
 * and the save. With autoSuccess, 100% clears the stage; without it, Enter clears it once the
 * percent is past finishAt.
 */
using System.Collections.Generic;
using System.IO;
using InHouse.UILibrary.Runtime.OnOff;
using Localization;
using TMPro;
using UnityEngine;
using UnityEngine.InputSystem;
using UnityEngine.UI;
using UnityStandIn;
using Xunit;

namespace Game.Tests.Cleaning
{
    public class CompletionTests
    {
        private StageScene scene;
        private TextMeshProUGUI percent;
        private CanvasGroup result;
        private GameObject clearCamera;
        private int clears;

        [Fact]
        public void CleaningEveryDirtyPixelShowsHundredPercentClearsTheStageAndSavesItAsCleared()
        {
            Build(autoSuccess: true, finishAt: 95f);
            scene.Pick(ToolType.Brush, scene.ScreenOf(32, 32));
            scene.Scrub(scene.ScreenOf(32, 32), 4);
            Engine.Frames(10);
            // The three spots scrubbed here hold all the dirt between them: one spot gives 33.33%,
            // and all three give 100.00%.
            Assert.Equal("33.33%", percent.text);
            Assert.Equal(0, clears);

            scene.Scrub(scene.ScreenOf(11, 11), 4);
            scene.Scrub(scene.ScreenOf(53, 53), 4);
            // RunSeconds(0.6f) runs ceil(0.6 × 60 − 0.0001) = 36 frames.
            Engine.RunSeconds(0.6f);
            Assert.Equal("100.00%", percent.text);
            Assert.Equal(1, clears);
            Assert.Equal(1f, result.alpha);
            Assert.Equal((scene.Antique.antiqueName, 100f, ClearState.Clear), Saved());
            Assert.True(clearCamera.activeSelf);
            // The Clear flag is set on the spawned copy under "antique pivot".
            Assert.True(scene.Spawned.GetComponent<Animator>().GetBool("Clear"));
            Assert.Equal("antique pivot", scene.Spawned.transform.parent.name);
            Assert.Equal((int)ToolStateName.DeselectAnimation, scene.Tool[ToolType.Brush].FSM.CurStateIndex);
            Assert.Equal(1f, Time.timeScale);
            Assert.Empty(Host.Problems);
        }

        [Fact]
        public void TheWrapUpKeyClearsTheStageOnceTheFinishButtonIsUnlocked()
        {
            Build(autoSuccess: false, finishAt: 60f);
            scene.Pick(ToolType.Brush, scene.ScreenOf(32, 32));
            scene.Scrub(scene.ScreenOf(32, 32), 4);
            // Enter at 33.33% is below finishAt 60, so holding it for 10 frames gives no clear.
            Keyboard.current.Press(Key.Enter);
            Engine.Frames(10);
            Keyboard.current.Release(Key.Enter);
            scene.Scrub(scene.ScreenOf(11, 11), 4);
            Engine.Frames(10);
            Assert.Equal(0, clears);

            // Above 60, Enter clears the stage, and the save keeps the progress at that moment,
            // 66.66.
            Keyboard.current.Press(Key.Enter);
            Engine.RunSeconds(0.6f);
            Assert.Equal(1, clears);
            Assert.Equal((scene.Antique.antiqueName, 66.66f, ClearState.Clear), Saved());
            Assert.Empty(Host.Problems);
        }

        /// <summary>The stage with the brush, the completion slider, the result screen, the clear camera and the antique's clear animation.</summary>
        private void Build(bool autoSuccess, float finishAt)
        {
            scene = new StageScene(ToolType.Brush);
            scene.AddTool(ToolType.Brush, 0, (typeof(ScrubState), ToolStateName.Using));
            scene.AddPerfectionCheck(autoSuccess);
            scene.Add<LocalizationManager>("Localization");
            percent = scene.Add<TextMeshProUGUI>("Percent");
            var slider = scene.Add<PerfectionSlider>("Perfection").With("perfectionText", percent).With("backgroundSlider", scene.Add<Image>("Background"));
            slider.gameObject.AddComponent<CanvasGroup>();
            scene.Add<Slider>("Slider").transform.SetParent(slider.transform);
            result = scene.Add<CanvasGroup>("ResultCanvas");
            // finishButtonActive takes finishAt, the percent that unlocks the finish button.
            scene.Add<SuccessUI>("SuccessUI").With("resultCanvas", result).With("descriptionBox", scene.Add<DescriptionBox>("Description"))
                .With("finishButtonOnoff", scene.Add<OnOffGameObject>("FinishOnOff")).With("finishButton", scene.Add<Image>("Finish"))
                .With("antiqueText", scene.Add<TextMeshProUGUI>("Name")).With("skip", new GameObject("Skip")).With("finishButtonActive", finishAt);
            clearCamera = scene.Add<Camera>("ClearCamera").gameObject;
            clearCamera.AddComponent<ClearCamera>();
            var prefab = scene.Antique.antiquePrefab.gameObject;
            var animator = prefab.AddComponent<Animator>();
            // The prefab gets an Animator with a 2-second ClearRotation clip, and an
            // AntiqueAnimation that points at it.
            animator.runtimeAnimatorController = StandInAnimation.CreateController("Antique", StandInAnimation.CreateClip("ClearRotation", 2f));
            prefab.AddComponent<AntiqueAnimation>().With("animator", animator);
            EventManager.StartListening(EventName.OnGameClear, () => clears++);
            scene.Load();
        }

        /// <summary>The first stage result in the save file, its progress to two decimals.</summary>
        private static (AntiqueType, float, ClearState) Saved()
        {
            string json = File.ReadAllText(Path.Combine(Application.persistentDataPath, "SaveData.json"));
            StageResult saved = JsonUtility.FromJson<SaveData>(json).StageResults[0];
            // Rounding lets the result equal literals such as 66.66f; for example, a saved 66.664
            // gives Round(6666.4) = 6666, which is 66.66.
            return (saved.Antique, Mathf.Round(saved.Progress * 100f) / 100f, saved.State);
        }
    }
}
