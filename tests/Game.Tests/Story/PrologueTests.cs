/*
 * Follows a fresh save from the start button into the prologue diary, through the aunt's letter
 * story, and on to the first chapter's day scene. OnSceneLoaded builds whichever scene loads. The
 * diary scene gets localization, a black screen, a DiaryGenerator, the dialogue canvas using the
 * test's mixer, and a PrologueStory with its clean button. The day scene gets its own localization
 * and a localized antique name. The test checks the diary page, the complete button's Next label,
 * that the clean button appears only after the dialogue, and that starting the chapter raises
 * stage 0 once and leaves a single LocalizationManager.
 */
using System.Collections.Generic;
using UnityEngine;
using UnityEngine.EventSystems;
using UnityEngine.InputSystem;
using UnityEngine.InputSystem.LowLevel;
using UnityEngine.SceneManagement;
using UnityEngine.UI;
using UnityStandIn;
using Xunit;

namespace Game.Tests.Story
{
    public class PrologueTests
    {
        /// <summary>
        /// Filled by the test before any scene loads, because OnSceneLoaded hands it to the
        /// dialogue canvas.
        /// </summary>
        private UnityEngine.Audio.AudioMixer mixer;
        private PrologueStory story;
        private CanvasGroup cleanButton;
        private TMPro.TMP_Text antiqueName;

        // The diary scene: the prologue diary, the letter story and the dialogue canvas; the
        // cleaning scene: its own localization and the antique's name.
        private void OnSceneLoaded(Scene scene, LoadSceneMode mode)
        {
            if (scene.name == "MainScene_Day")
            {
                StoryScene.Localization();
                // The day scene's antique name is localized from its key, and the test later
                // expects it to read Camera.
                antiqueName = StoryScene.Woken<TMPro.TextMeshProUGUI>("AntiqueName", t => t.gameObject.AddComponent<Localization.LocalizedText>().With("key", "chapter_antique_camera_name"));
            }
            if (scene.name != "DiaryScene")
                return;
            StoryScene.Localization();
            StoryScene.BlackScreen();
            new GameObject("EventSystem").AddComponent<EventSystem>();
            new GameObject("DiaryGenerator").AddComponent<DiaryGenerator>();
            StoryScene.Dialogue(mixer);
            cleanButton = StoryScene.Group("CleanButton");
            var letter = new GameObject("Letter").AddComponent<Image>().gameObject.AddComponent<CanvasGroup>();
            story = StoryScene.Woken<PrologueStory>("Prologue", p => p.With("storyUI", new GameObject("StoryUI")).With("letter", letter)
                .With("key", new GameObject("Key")).With("cleanButton", cleanButton).With("buttonImage", cleanButton.gameObject.AddComponent<Image>()));
        }

        [Fact]
        public void StartOnAFreshSaveOpensThePrologueDiaryWhoseLetterLeadsToTheFirstChapter()
        {
            Host.Boot();
            BuildSettings.Scenes = StoryScene.Scenes;
            SceneManager.sceneLoaded += OnSceneLoaded;
            var stages = new List<int>();
            System.Action<int> onStage = stages.Add;
            EventManager<int>.StartListening(EventName.OnChangeStage, onStage);
            try
            {
                StoryScene.Localization();
                StoryScene.BlackScreen();
                mixer = StoryScene.Audio();
                var data = StoryScene.GameData(AntiqueType.Camera, AntiqueType.MusicBox);
                StoryScene.Managers(data, StoryScene.DiaryPrefab("diary_prologue_1", 2));
                var start = new GameObject("StartButton").AddComponent<Button>().gameObject.AddComponent<StartButton>();
                Engine.Frame();

                start.OnPressButton();
                Assert.False(start.GetComponent<Button>().interactable);
                Engine.RunSeconds(2.5f);
                Assert.Equal("DiaryScene", SceneManager.GetActiveScene().name);
                Assert.Equal(DiaryState.Prologue, DiaryManager.Instance.DiaryState);
                Assert.Equal("A letter came from my aunt.", Object.FindObjectOfType<Page>().GetComponentInChildren<TMPro.TMP_Text>().text);

                EventManager.TriggerEvent(EventName.OnDiaryNext);
                Engine.RunSeconds(1f);
                // After OnDiaryNext, the last page's complete button is labelled Next rather than
                // with a chapter completion.
                Assert.Equal("Next", Object.FindObjectOfType<DiaryCompleteButton>().GetComponent<TMPro.TMP_Text>().text);
                Object.FindObjectOfType<DiaryCompleteButton>().OnClicked();
                // The letter story is started directly, and the six-second wait and three clicks
                // play through its dialogue.
                story.StartStory();
                Engine.RunSeconds(6f);
                for (int i = 0; i < 3; i++)
                {
                    Mouse.current.Press(MouseButton.Left);
                    Engine.Frames(2);
                    Mouse.current.Release(MouseButton.Left);
                    Engine.RunSeconds(2f);
                }
                Assert.False(cleanButton.gameObject.activeSelf);
                Engine.RunSeconds(4f);
                Assert.True(cleanButton.gameObject.activeSelf);
                Assert.Equal(1f, cleanButton.alpha);

                story.StartPrologueChapter();
                Engine.RunSeconds(1.5f);
                Assert.Equal(new[] { 0 }, stages);
                Assert.Same(data.stages[0], GameManager.Instance.CurStage);
                Assert.Equal("MainScene_Day", SceneManager.GetActiveScene().name);
                Assert.Equal("Camera", antiqueName.text);
                // Localization was set up in the first scene, the diary scene and the day scene,
                // yet only one manager may remain after the change to the day scene.
                Assert.Single(Object.FindObjectsOfType<Localization.LocalizationManager>());
                Assert.Empty(Host.Problems);
            }
            finally
            {
                // The handler, the listener and the scene list are shared, so all are undone even
                // when an assertion fails.
                SceneManager.sceneLoaded -= OnSceneLoaded;
                EventManager<int>.StopListening(EventName.OnChangeStage, onStage);
                BuildSettings.Scenes = null;
            }
        }
    }
}
