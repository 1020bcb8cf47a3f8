/*
 * Drives the boot scene through the host and engine loop and checks the managers it wires up. The
 * first test checks that the Steam, dialogue, localization, game, sound and UI managers are live
 * and connected. It then moves to the chapter scene and adds a second StartWithIt, which must not
 * make any scene manager again. The theory writes a save file, presses the start button and
 * expects the scene change to begin under a fully opaque black screen and to land on the diary or
 * chapter scene, depending on the saved prologue flag.
 */
using System.IO;
using Localization;
using Player;
using UnityEngine;
using UnityEngine.InputSystem;
using UnityEngine.SceneManagement;
using UnityStandIn;
using Xunit;

namespace Game.Tests.Start
{
    public class StartTests
    {
        [Fact]
        public void BootInitialisesTheManagersOnceFromStartWithIt()
        {
            Host.Boot();
            BootScene.Load();
            Engine.Frame();

            // Steam: StartWithIt asked SteamManager, AchievementManager listens for achievements.
            Assert.NotNull(Object.FindObjectOfType<SteamManager>());
            // Raising the clear event with the default achievement must reach the Steam client,
            // which records it under the enum value's name.
            EventManager<AchievementName>.TriggerEvent(EventName.OnAchievementClear, default(AchievementName));
            Assert.Contains(default(AchievementName).ToString(), SteamClient.Achieved);
            // The scene's managers are the Instances, and their Init joined them up.
            Assert.Same(Object.FindObjectOfType<DialogueManager>(), DialogueManager.Instance);
            Assert.Same(Object.FindObjectOfType<LocalizationManager>(), LocalizationManager.Instance);
            EventManager.TriggerEvent(EventName.OnGameClear);
            Assert.True(GameManager.Instance.GameClear);
            Assert.NotNull(SoundPool.PoolRoot);
            // A null panel is pushed so Escape has something to pop. Press and release each get
            // their own frame, and afterwards the stack must be empty.
            UIManager.Instance.Push(null);
            Keyboard.current.Press(Key.Escape);
            Engine.Frame();
            Keyboard.current.Release(Key.Escape);
            Engine.Frame();
            Assert.True(UIManager.Instance.PanelEmpty);

            // A later scene's StartWithIt makes none of the scene managers again.
            MySceneManager.Instance.ChangeScene(SceneType.ChapterScene);
            Engine.Frame();
            new GameObject("StartWithIt").AddComponent<StartWithIt>();
            Engine.Frame();
            Assert.Equal("ChapterScene", SceneManager.GetActiveScene().name);
            Assert.Null(Object.FindObjectOfType<DialogueManager>());
            Assert.Null(Object.FindObjectOfType<BlackScreen>());
            // The host may record no problems anywhere in the run.
            Assert.Empty(Host.Problems);
        }

        [Theory]
        [InlineData(false, "DiaryScene")]
        [InlineData(true, "ChapterScene")]
        public void StartButtonPlaysThePrologueOrGoesToTheChaptersBehindTheBlink(bool prologueDone, string sceneAfter)
        {
            Host.Boot();
            if (prologueDone)
            {
                Directory.CreateDirectory(Application.persistentDataPath);
                // The save must exist before the boot scene loads so that the start button sees
                // the prologue as done.
                File.WriteAllText(Path.Combine(Application.persistentDataPath, "SaveData.json"), "{\"completePrologue\":true}");
            }
            BootScene.Load();
            Engine.Frame();
            CanvasGroup overlay = BlackScreen.Instance.GetComponentInChildren<CanvasGroup>(true);
            // Starts at -1 so that a scene change that never raises the event fails the opacity
            // check.
            float alphaAtChange = -1f;
            EventManager.StartListening(EventName.OnSceneChangeStart, () => alphaAtChange = overlay.alpha);

            Host.Click(Object.FindObjectOfType<StartButton>().gameObject);
            Assert.Equal(prologueDone ? DiaryState.None : DiaryState.Prologue, DiaryManager.Instance.DiaryState);
            Assert.Equal(prologueDone ? null : "diary_prologue_1", DiaryManager.Instance.CurDialoguePrefab?.Key);
            Engine.RunSeconds(3f);

            Assert.Equal(1f, alphaAtChange);
            Assert.Equal(sceneAfter, SceneManager.GetActiveScene().name);
            Assert.Equal(prologueDone ? DiaryState.None : DiaryState.Prologue, DiaryManager.Instance.DiaryState);
            Assert.Empty(Host.Problems);
        }
    }
}
