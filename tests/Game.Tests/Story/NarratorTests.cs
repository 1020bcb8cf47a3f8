/*
 * Checks NarrativeTeller in two ways. A cleared narrative part's key is looked up, typed into the
 * text and then faded out. A raw line sent to OnShowNarrativeTeller is shown with its appearance
 * tag kept out of the text, and an empty line hides the canvas.
 */
using Febucci.UI;
using UnityStandIn;
using Xunit;

namespace Game.Tests.Story
{
    public class NarratorTests
    {
        [Fact]
        public void ClearedNarrativePartShowsItsTextThenFadesAndEmptyContentHidesTheTeller()
        {
            Host.Boot();
            StoryScene.Localization();
            var canvas = StoryScene.Group("NarratorCanvas");
            var text = StoryScene.Text("NarratorText", canvas.transform);
            var player = text.gameObject.AddComponent<TextAnimatorPlayer>();
            StoryScene.Woken<NarrativeTeller>("Narrator", n => n.With("canvas", canvas).With("textAnimatorPlayer", player).With("text", text));
            Engine.Frame();
            Assert.False(canvas.gameObject.activeSelf);

            EventManager<string>.TriggerEvent(EventName.OnClearNarrativePart, "monologue_ending_3");
            Assert.True(canvas.gameObject.activeSelf);
            // The text is still empty when the canvas appears and is typed in over the next two
            // seconds.
            Assert.Equal("", text.text);
            Engine.RunSeconds(2f);
            Assert.Equal("Now it is my turn.", text.text);
            Assert.True(text.maxVisibleCharacters >= text.text.Length);
            Assert.Equal(1f, canvas.alpha);
            Engine.RunSeconds(4.5f);
            Assert.False(canvas.gameObject.activeSelf);
            Assert.Equal(0f, canvas.alpha);

            // A telephone message line, wrapped in its appearance tag.
            EventManager<string>.TriggerEvent(EventName.OnShowNarrativeTeller, "{fade d=0.5}Hello");
            Engine.RunSeconds(1f);
            Assert.True(canvas.gameObject.activeSelf);
            Assert.Equal("Hello", text.text);
            // An empty line hides the teller within 1.2 seconds rather than showing blank text.
            EventManager<string>.TriggerEvent(EventName.OnShowNarrativeTeller, "");
            Engine.RunSeconds(1.2f);
            Assert.False(canvas.gameObject.activeSelf);
            Assert.Empty(Host.Problems);
        }
    }
}
