/*
 * Runs the camera's clear diary from DiaryManager through the scene change into the diary scene,
 * then pages through it and completes the chapter. Whenever the diary scene loads, OnSceneLoaded
 * fills it with localization, an event system, page number texts, previous and next page buttons
 * and a DiaryGenerator. It keeps the texts and buttons in fields for the test to drive. The test
 * checks page texts and numbers, that going back hides the second page, and that the complete
 * button on the last page calls CompleteAction once, raises the chapter achievement and resets the
 * diary state.
 */
using System.Collections.Generic;
using InHouse.UILibrary.Runtime.OnOff;
using TMPro;
using UnityEngine;
using UnityEngine.EventSystems;
using UnityEngine.SceneManagement;
using UnityEngine.UI;
using UnityStandIn;
using Xunit;

namespace Game.Tests.Story
{
    public class DiaryTests
    {
        /// <summary>
        /// Set by OnSceneLoaded each time the diary scene loads, and null until then.
        /// </summary>
        private TMP_Text pageNumber, pageCount;
        private DiaryPageButton previous, next;

        // What the diary scene holds.
        private void OnSceneLoaded(Scene scene, LoadSceneMode mode)
        {
            if (scene.name != "DiaryScene")
                return;
            StoryScene.Localization();
            new GameObject("EventSystem").AddComponent<EventSystem>();
            pageNumber = StoryScene.Text("Page");
            pageCount = StoryScene.Text("Pages");
            StoryScene.Woken<DiaryPageNumber>("PageNumber", n => n.With("curNumText", pageNumber).With("maxNumText", pageCount));
            previous = PageButton(true);
            next = PageButton(false);
            new GameObject("DiaryGenerator").AddComponent<DiaryGenerator>();
        }

        private static DiaryPageButton PageButton(bool isPrevious)
        {
            // The OnOffGroup, Image and Button are all added to the page button's own object, so
            // one object carries the whole button.
            return StoryScene.Woken<DiaryPageButton>("PageButton", b => b.With("onOffGroup", b.gameObject.AddComponent<OnOffGroup>())
                .With("raycastImage", b.gameObject.AddComponent<Image>()).With("selectable", b.gameObject.AddComponent<Button>()).With("isPrevious", isPrevious));
        }

        [Fact]
        public void ClearDiaryOpensBehindTheBlinkTurnsItsPagesAndItsCompleteButtonEndsTheChapter()
        {
            Host.Boot();
            BuildSettings.Scenes = StoryScene.Scenes;
            // Subscribed before any scene change so that the diary scene is populated the moment
            // it loads.
            SceneManager.sceneLoaded += OnSceneLoaded;
            var achievements = new List<string>();
            System.Action<string> onAchievement = achievements.Add;
            EventManager<string>.StartListening(EventName.OnAchievementClear, onAchievement);
            try
            {
                StoryScene.Localization();
                StoryScene.BlackScreen();
                StoryScene.Managers(StoryScene.GameData(AntiqueType.Camera, AntiqueType.MusicBox), StoryScene.DiaryPrefab("diary_camera_c_1", 2));
                Engine.Frame();
                // Stage 0 is made current before the diary plays. The completion text and the
                // achievement checked later name chapter 1.
                EventManager<int>.TriggerEvent(EventName.OnChangeStage, 0);
                int completed = 0;
                DiaryManager.Instance.CompleteAction = () => completed++;
                DiaryManager.Instance.PlayAntiqueClearDiary(AntiqueType.Camera);

                // At 1.5 seconds the scene has not changed yet; by 2.5 seconds the diary scene is
                // active.
                Engine.RunSeconds(1.5f);
                Assert.NotEqual("DiaryScene", SceneManager.GetActiveScene().name);
                Engine.RunSeconds(1f);
                Assert.Equal("DiaryScene", SceneManager.GetActiveScene().name);
                var diary = Object.FindObjectOfType<Diary>();
                Assert.Equal("I cleaned the camera.", diary.Pages[0].GetComponentInChildren<TMP_Text>().text);
                Assert.True(diary.Pages[0].gameObject.activeSelf);
                Assert.Equal("1", pageNumber.text);
                Assert.Equal("2", pageCount.text);

                next.Next();
                Engine.Frames(2);
                Assert.Equal("2", pageNumber.text);
                Assert.True(diary.Pages[1].gameObject.activeSelf);
                Assert.Equal("A photo fell out.", diary.Pages[1].GetComponentInChildren<TMP_Text>(true).text);
                previous.Previous();
                // Going back is given a second before the second page must be hidden again.
                Engine.RunSeconds(1f);
                Assert.Equal("1", pageNumber.text);
                Assert.False(diary.Pages[1].gameObject.activeSelf);
                next.Next();
                Engine.RunSeconds(1f);

                var complete = Object.FindObjectOfType<DiaryCompleteButton>();
                Assert.Same(diary.Pages[1].transform, complete.transform.parent);
                Assert.Equal("Chapter 1 complete", complete.GetComponent<TMP_Text>().text);
                complete.OnClicked();
                Assert.Equal(1, completed);
                Assert.Equal(new[] { "CLEAR_CHAPTER_1" }, achievements);
                Assert.Equal(DiaryState.None, DiaryManager.Instance.DiaryState);
                Assert.Empty(Host.Problems);
            }
            finally
            {
                // The handler, the listener and the scene list are shared state, so all three are
                // undone even when an assertion fails.
                SceneManager.sceneLoaded -= OnSceneLoaded;
                EventManager<string>.StopListening(EventName.OnAchievementClear, onAchievement);
                BuildSettings.Scenes = null;
            }
        }
    }
}
