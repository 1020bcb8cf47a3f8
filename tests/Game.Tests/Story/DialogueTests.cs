/*
 * Plays a three-line dialogue through DialogueManager on a hand-built dialogue canvas. Each line
 * is checked for its text, speaker portrait, name card, mixer snapshot and box sprite. The Next
 * helper clicks to advance, and the start and end events are counted to show that each fires once,
 * the end only after the last line.
 */
using UnityEngine;
using UnityEngine.InputSystem;
using UnityEngine.InputSystem.LowLevel;
using UnityStandIn;
using Xunit;

namespace Game.Tests.Story
{
    public class DialogueTests
    {
        /// <summary>
        /// Press and release each last two frames, so they land on different frames.
        /// </summary>
        private static void Next()
        {
            Mouse.current.Press(MouseButton.Left);
            Engine.Frames(2);
            Mouse.current.Release(MouseButton.Left);
            Engine.Frames(2);
        }

        [Fact]
        public void StartDialoguePlaysTheNodesLinesWithTheirSpeakersAndCommandsUntilTheLastKey()
        {
            Host.Boot();
            StoryScene.Localization();
            var mixer = StoryScene.Audio();
            var ui = StoryScene.Dialogue(mixer);
            int started = 0, ended = 0;
            System.Action onStart = () => started++, onEnd = () => ended++;
            EventManager.StartListening(EventName.OnDialogueStart, onStart);
            EventManager.StartListening(EventName.OnDialogueEnd, onEnd);
            try
            {
                Engine.Frames(2);
                // The key is a prefix for the node's lines. The first line must be shown and fully
                // typed within three seconds.
                DialogueManager.Instance.StartDialogue("dialogue_aunt_letter_", 0f);
                Engine.RunSeconds(3f);

                Assert.Equal(1, started);
                Assert.True(ui.Canvas.gameObject.activeSelf);
                Assert.Equal("Dear nephew. ", ui.Line.text);
                Assert.True(ui.Line.maxVisibleCharacters >= ui.Line.text.Length);
                Assert.True(ui.Aunt.gameObject.activeSelf);
                Assert.Same(ui.Left, ui.Aunt.transform.parent);
                Assert.Same(ui.Smile, ui.Aunt.GetComponent<UnityEngine.UI.Image>().sprite);
                Assert.Equal(1f, ui.LeftCard.GetComponent<CanvasGroup>().alpha);
                Assert.Equal("Aunt", ui.LeftCard.GetComponentInChildren<TMPro.TMP_Text>().text);

                Next();
                Engine.RunSeconds(2f);
                Assert.Equal("I leave the shop and its key to you. ", ui.Line.text);
                Assert.Equal("Letter", StandInAudio.CurrentSnapshot(mixer).name);

                Next();
                Engine.RunSeconds(2f);
                Assert.Equal("There is a key in the envelope. ", ui.Line.text);
                Assert.False(ui.Aunt.gameObject.activeSelf);
                Assert.True(ui.Me.gameObject.activeSelf);
                Assert.Same(ui.LetterBox, ui.Box.sprite);
                Assert.Equal(0, ended);

                // A fourth click, past the last line, ends the dialogue.
                Next();
                Engine.RunSeconds(2f);
                Assert.Equal(1, ended);
                Assert.False(ui.Canvas.gameObject.activeSelf);
                Assert.Equal("", ui.Line.text);
                Assert.Empty(Host.Problems);
            }
            finally
            {
                // EventManager is static, so the counters are removed even when an assertion
                // fails, which keeps them out of later tests.
                EventManager.StopListening(EventName.OnDialogueStart, onStart);
                EventManager.StopListening(EventName.OnDialogueEnd, onEnd);
            }
        }
    }
}
