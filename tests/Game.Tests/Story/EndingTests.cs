/*
 * Runs EndingController's monologue, with typewriter players on the main and shadow texts, and
 * steps it with clicks. Each click advances one monologue line. The click after the last line must
 * write HiddenUnlocked to the save file and set the diary state to Ending, and a second later the
 * ending diary must open in the diary scene.
 */
using System.IO;
using Febucci.UI;
using UnityEngine;
using UnityEngine.InputSystem;
using UnityEngine.InputSystem.LowLevel;
using UnityEngine.SceneManagement;
using UnityStandIn;
using Xunit;

namespace Game.Tests.Story
{
    public class EndingTests
    {
        /// <summary>
        /// Adds a TextAnimatorPlayer to a fresh text so the controller has something to type into.
        /// </summary>
        private static TextAnimatorPlayer Typewriter(string name)
        {
            var text = StoryScene.Text(name);
            return text.gameObject.AddComponent<TextAnimatorPlayer>();
        }

        private static void Click()
        {
            Mouse.current.Press(MouseButton.Left);
            Engine.Frames(2);
            Mouse.current.Release(MouseButton.Left);
            // Waits 1.5 seconds after the release before the caller checks the next line.
            Engine.RunSeconds(1.5f);
        }

        [Fact]
        public void EndingTypesTheMonologueUnlocksTheHiddenStageAndOpensTheEndingDiary()
        {
            Host.Boot();
            BuildSettings.Scenes = StoryScene.Scenes;
            try
            {
                StoryScene.Localization();
                StoryScene.BlackScreen();
                StoryScene.Audio();
                StoryScene.Managers(StoryScene.GameData(AntiqueType.Camera), StoryScene.DiaryPrefab("diary_ending_1", 2));
                var monologue = Typewriter("Monologue");
                var animator = new GameObject("Page").AddComponent<Animator>();
                StoryScene.Woken<EndingController>("Ending", e => e.With("monologueAnimator", animator).With("monologueText", monologue.GetComponent<TMPro.TMP_Text>())
                    .With("dialogueNextButton", new GameObject("Next")).With("textAnimatorPlayer", monologue).With("textAnimatorPlayer_shadow", Typewriter("Shadow")));
                var text = monologue.GetComponent<TMPro.TMP_Text>();

                Engine.RunSeconds(4f);
                // ProgressEnding is set during the opening, before any click.
                Assert.True(SaveSystem.CurSaveData.ProgressEnding);
                Assert.Equal("The shop was quiet.", text.text);
                Assert.True(text.maxVisibleCharacters >= text.text.Length);
                Click();
                // The second line keeps its leading space, so it is compared as it stands.
                Assert.Equal(" Every antique had a story.", text.text);
                Click();
                Assert.Equal("Now it is my turn.", text.text);
                Assert.False(SaveSystem.CurSaveData.HiddenUnlocked);

                Click();
                string saved = File.ReadAllText(Path.Combine(Application.persistentDataPath, "SaveData.json"));
                // The flag is read back from disk, not from CurSaveData, to show that the unlock
                // was actually saved.
                Assert.True(JsonUtility.FromJson<SaveData>(saved).HiddenUnlocked);
                Assert.Equal(DiaryState.Ending, DiaryManager.Instance.DiaryState);
                Engine.RunSeconds(1f);
                Assert.Equal("DiaryScene", SceneManager.GetActiveScene().name);
                Assert.Equal("diary_ending_1", DiaryManager.Instance.CurDialoguePrefab.Key);
                Assert.Empty(Host.Problems);
            }
            finally
            {
                BuildSettings.Scenes = null;
            }
        }
    }
}
