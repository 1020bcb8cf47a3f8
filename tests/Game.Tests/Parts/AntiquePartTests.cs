/*
 * Drives one AntiquePart through hover, click toggling, tool selection and a dialogue, checking
 * the cursor texture, the outline renderer, the hinge clips and the OnTriggerInteraction event.
 * Every object is built under the scene's inactive root, so fields set through Add are in place
 * before the components wake on Start. The listener added to the static EventManager is removed at
 * the end so it does not outlive the test, and Host.Problems must stay empty.
 */
using System;
using UnityEngine;
using UnityStandIn;
using Xunit;

namespace Game.Tests.Parts
{
    public class AntiquePartTests
    {
        [Fact]
        public void HoverShowsGrabAndOutline_ClickToggles_ToolOrDialogueBlocks()
        {
            // The camera sits at z = -10 with no rotation, so the origin is in front of it and the
            // mouse at Vector3.zero lands on the lid's 2-unit box.
            var scene = new PartScene(new Vector3(0, 0, -10), Vector3.zero);
            AntiquePart lid = scene.Part("Lid", Vector3.zero, new Vector3(2, 2, 2));
            PartScene.Add<HandToolCondition>(lid.gameObject);
            var outlineGo = scene.Object("Outline", default, lid.transform);
            var outline = outlineGo.AddComponent<MeshRenderer>();
            // The outline renderer is handed to OutlineControl, which AntiquePartOutline then
            // drives; the test reads only outline.enabled.
            var control = PartScene.Add<OutlineControl>(outlineGo, "outlineRenderers", new Renderer[] { outline });
            PartScene.Add<AntiquePartOutline>(outlineGo, "outlineControl", control);
            var hingeGo = scene.Object("Hinge", default, lid.transform);
            var hinge = PartScene.Clips(hingeGo, ("Open", 9f), ("Close", 9f));
            // The 9-second clips keep Open or Close playing while the asserts run.
            PartScene.Add<PartAnimationPlay>(hingeGo, "animations", hinge, "onAnimation", "Open", "offAnimation", "Close", "antiquePart", lid);
            scene.Object("Tools").AddComponent<ToolController>();
            var brushGo = new GameObject("Brush");
            // The object is inactive before AddComponent, so this ToolBase is never woken; it
            // serves only as the OnToolSelected payload.
            brushGo.SetActive(false);
            var brush = brushGo.AddComponent<ToolBase>();
            AntiquePart opened = null;
            Action<AntiquePart> onTrigger = p => opened = p;
            EventManager<AntiquePart>.StartListening(EventName.OnTriggerInteraction, onTrigger);
            scene.Start();

            scene.MoveTo(Vector3.zero);
            // The extra frame after the move lets the hover reach the cursor and the outline.
            Engine.Frame();
            Assert.Same(scene.GrabCursor, Cursor.StandInTexture);
            Assert.True(outline.enabled);

            scene.Click(Vector3.zero);
            Assert.Same(lid, opened);
            Assert.True(lid.Triggered);
            Assert.True(hinge.IsPlaying("Open"));
            opened = null;
            // The second click closes the lid, and the test expects no second
            // OnTriggerInteraction, so opened stays null.
            scene.Click(Vector3.zero);
            Assert.False(lid.Triggered);
            Assert.True(hinge.IsPlaying("Close"));
            Assert.Null(opened);

            // With a tool in hand the part lets the cursor go and takes no click.
            EventManager<ToolBase>.TriggerEvent(EventName.OnToolSelected, brush);
            scene.Click(Vector3.zero);
            Assert.False(lid.Triggered);
            Assert.Null(Cursor.StandInTexture);
            Assert.False(outline.enabled);
            // Deselecting here means the dialogue case below checks only the dialogue block.
            EventManager.TriggerEvent(EventName.OnToolDeselected);

            // During a dialogue nothing reacts; a second after it has faded, parts do again.
            EventManager.TriggerEvent(EventName.OnDialogueStart);
            scene.Click(Vector3.zero);
            Assert.False(lid.Triggered);
            EventManager.TriggerEvent(EventName.OnDialogueCompleteFade);
            // Here 1.1 s is just past the second after the fade. The lid is still closed, so this
            // click opens it again.
            Engine.RunSeconds(1.1f);
            scene.Click(Vector3.zero);
            Assert.True(lid.Triggered);
            Assert.Same(lid, opened);

            EventManager<AntiquePart>.StopListening(EventName.OnTriggerInteraction, onTrigger);
            Assert.Empty(Host.Problems);
        }
    }
}
