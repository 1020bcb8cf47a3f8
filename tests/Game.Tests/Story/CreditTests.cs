/*
 * Checks the credits scene, where Credit drives a timeline and CreditLyrics shows lines and
 * toggles its group from timeline cues. The scene is built by hand with localization, a black
 * screen, audio and an animator for the appear clip. The song is then started and time is advanced
 * in steps, measuring how far the timeline moves per real second with and without the left mouse
 * button held. After the 20-second timeline the test expects exactly one scene load, back to the
 * start scene, with the Credit object gone.
 */
using System;
using System.Collections;
using System.Collections.Generic;
using UnityEngine;
using UnityEngine.InputSystem;
using UnityEngine.InputSystem.LowLevel;
using UnityEngine.Playables;
using UnityEngine.SceneManagement;
using UnityStandIn;
using Xunit;

namespace Game.Tests.Story
{
    public class CreditTests
    {
        // The timeline's cues for the lyrics: at seconds 0, 1, 2 and 3 of the song.
        private static IList Cues(params (string memo, bool command)[] cues)
        {
            // LyricsData is a non-public nested type, so the list handed to the lyricsDatas field
            // has to be built through reflection as a List of that type.
            Type type = typeof(CreditLyrics).GetNestedType("LyricsData", System.Reflection.BindingFlags.NonPublic);
            var list = (IList)Activator.CreateInstance(typeof(List<>).MakeGenericType(type));
            for (int i = 0; i < cues.Length; i++)
                list.Add(Activator.CreateInstance(type).With("startTime", (float)i).With("memo", cues[i].memo).With("isCommand", cues[i].command));
            return list;
        }

        [Fact]
        public void CreditsPlayTheTimelineFasterWhileSelectIsHeldShowTheLyricsAndReturnToTheStart()
        {
            Host.Boot();
            BuildSettings.Scenes = StoryScene.Scenes;
            try
            {
                StoryScene.Localization();
                StoryScene.BlackScreen();
                StoryScene.Audio();
                var timeline = new GameObject("Timeline").AddComponent<PlayableDirector>();
                timeline.playableAsset = StandInPlayables.CreateAsset("Credits", 20);
                var appear = StandInAnimation.CreateClip("CreditAppear", 1f);
                var animator = new GameObject("Credit").AddComponent<Animator>();
                animator.runtimeAnimatorController = StandInAnimation.CreateController("Credit", appear);
                StoryScene.Woken<Credit>("Credit", c => c.With("timeline", timeline).With("creditAppearAnim", appear).With("creditAnimator", animator)
                    .With("blinkDuration", 0.5f));
                var lyricsText = StoryScene.Text("Lyrics");
                var lyricsGroup = StoryScene.Group("LyricsGroup");
                var lyrics = StoryScene.Woken<CreditLyrics>("CreditLyrics", l => l.With("lyricsText", lyricsText).With("canvasGroup", lyricsGroup)
                    .With("lyricsDatas", Cues(("APPEAR", true), ("", false), ("", false), ("DISAPPEAR", true))));
                Engine.Frame();
                lyrics.OnStartSong();

                Engine.RunSeconds(1.5f);
                Assert.Equal(PlayState.Playing, timeline.state);
                Assert.Equal("On a dusty shelf", lyricsText.text);
                Assert.Equal(1f, lyricsGroup.alpha);
                double before = timeline.time;
                Engine.RunSeconds(1f);
                Assert.InRange(timeline.time - before, 2.4, 2.6);
                Assert.Equal("a little light remains", lyricsText.text);

                Mouse.current.Press(MouseButton.Left);
                Engine.Frame();
                before = timeline.time;
                Engine.RunSeconds(1f);
                // Holding the button raises the rate to between 6.1 and 6.4 timeline seconds per
                // real second. Releasing it brings back the 2.4 to 2.6 rate seen before.
                Assert.InRange(timeline.time - before, 6.1, 6.4);
                Mouse.current.Release(MouseButton.Left);
                Engine.Frame();
                before = timeline.time;
                Engine.RunSeconds(1f);
                Assert.InRange(timeline.time - before, 2.4, 2.6);
                // By this point the DISAPPEAR cue has been passed, so the lyric group has been
                // faded out.
                Assert.Equal(0f, lyricsGroup.alpha);

                int loads = 0;
                UnityEngine.Events.UnityAction<Scene, LoadSceneMode> onLoad = (scene, mode) => loads++;
                SceneManager.sceneLoaded += onLoad;
                // The return is not immediate: no scene loads during the next six seconds, and
                // exactly one loads within the second after that.
                Engine.RunSeconds(6f);
                Assert.Equal(0, loads);
                Engine.RunSeconds(1f);
                SceneManager.sceneLoaded -= onLoad;
                Assert.Equal(1, loads);
                Assert.Equal("StartScene", SceneManager.GetActiveScene().name);
                Assert.False(UnityEngine.Object.FindObjectOfType<Credit>());
                Assert.Empty(Host.Problems);
            }
            finally
            {
                // The scene list is global, so it is cleared even when an assertion fails.
                BuildSettings.Scenes = null;
            }
        }
    }
}
