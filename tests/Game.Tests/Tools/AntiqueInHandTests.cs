/*
 * Checks the antique's hand controls: right drag rotates, middle drag moves, scroll zooms and R
 * resets. None of them acts while a UI panel is pushed, while a dialogue runs, or after a pause
 * window closes with no button held. TryAll tries scroll, rotate and move in turn, then asserts
 * the antique is still at home and unturned. Pause opens the pause window through its event and
 * closes it by popping UIManager. The positive checks afterwards trace the exact degrees, zoom
 * steps and screen pixels each input gives.
 */
using Game.Tests.Cleaning;
using UnityEngine;
using UnityEngine.InputSystem;
using UnityEngine.InputSystem.LowLevel;
using UnityStandIn;
using Xunit;

namespace Game.Tests.Tools
{
    public class AntiqueInHandTests
    {
        [Fact]
        public void RotateMoveZoomAndResetTheAntiqueUnlessADialogueOrPanelIsOpen()
        {
            var scene = new StageScene();
            scene.Antique.antiquePrefab.gameObject.AddComponent<AntiqueZoom>();
            // 0.2 degrees per pixel of drag, a 600 speed cap and easing at 5. The rotate check
            // below relies on the 0.2.
            scene.Add<RotateObject>("RotateObject").With("rotationSpeed", 0.2f).With("maxSpeed", 600f).With("lerpValue", 5f);
            scene.Add<MoveObject>("MoveObject");
            // Zoom steps run from 0 to 2 with 1 unit per step on a linear curve. The checks below
            // see at most two steps, two units nearer.
            var zoomData = new ZoomData(new Vector2Int(0, 2), 1f) { zoomCurve = AnimationCurve.Linear(0f, 0f, 1f, 1f) };
            scene.Add<ZoomObject>("ZoomObject").With("zoomSettings", zoomData);
            scene.Add<ResetObject>("ResetObject");
            scene.Add<UIPanel>("Pause").With("canvasGroup", scene.Add<CanvasGroup>("PauseCanvas"))
                .With("activeEventName", EventName.OnPauseWindowActive).With("inactiveEventName", EventName.OnPauseWindowInactive);
            // autoStart false keeps a dialogue from starting at load. Dialogues below start and
            // end only by event.
            scene.Add<DialogueRunner>("Dialogue").gameObject.AddComponent<DialogueManager>().With("autoStart", false)
                .With("blockCanvas", StageScene.Child(scene.Root, "Block")).With("dialogueCanvas", scene.Add<CanvasGroup>("DialogueCanvas"));
            scene.Load();
            Transform antique = scene.Spawned.transform;
            Vector3 home = antique.position;

            // Press, ten moves of dx pixels, then release, with a frame after each. Example: dx 20
            // gives a 200 pixel drag.
            void Drag(MouseButton button, float dx)
            {
                Mouse.current.Press(button);
                Engine.Frame();
                for (int i = 0; i < 10; i++)
                {
                    Mouse.current.MoveBy(new Vector2(dx, 0f));
                    Engine.Frame();
                }
                Mouse.current.Release(button);
                Engine.Frame();
            }
            // Two frames let the scroll be read before the next input.
            void Scroll(float y)
            {
                Mouse.current.Scroll(new Vector2(0f, y));
                Engine.Frames(2);
            }
            void TryAll()
            {
                // Move last: its release lifts the zoom and rotate blocks its press set, and no others.
                Scroll(120f);
                Drag(MouseButton.Right, 20f);
                Drag(MouseButton.Middle, 30f);
                Engine.RunSeconds(1f);
                Assert.Equal(home, antique.position);
                Assert.Equal(Quaternion.identity, antique.rotation);
            }
            void Pause()
            {
                EventManager.TriggerEvent(EventName.OnPauseWindowActive);
                Engine.RunSeconds(0.5f);
                MonoSingleton<UIManager>.Instance.Pop();
                Engine.RunSeconds(0.3f);
            }

            // A pushed entry, even null, counts as an open panel. Nothing may move while it is
            // there.
            MonoSingleton<UIManager>.Instance.Push(null);
            TryAll();
            MonoSingleton<UIManager>.Instance.Pop();
            // Inside a dialogue, with a pause opened and closed within it, TryAll runs twice and
            // must still move nothing.
            EventManager.TriggerEvent(EventName.OnDialogueStart);
            Pause();
            TryAll();
            TryAll();
            EventManager.TriggerEvent(EventName.OnDialogueEnd);

            // Closing the pause window with no button held leaves it where it is.
            Pause();
            Mouse.current.MoveBy(new Vector2(300f, 0f));
            Engine.RunSeconds(1f);
            Assert.Equal(home, antique.position);

            // A horizontal drag with Rotate held turns it about the vertical axis (10 x 4 degrees), eased.
            Drag(MouseButton.Right, 20f);
            // Measured right after release, the turn has only partly eased in, so it falls between
            // 1 and 35 degrees. Two seconds later it reaches 40.
            float early = Quaternion.Angle(Quaternion.identity, antique.rotation);
            Engine.RunSeconds(2f);
            Assert.InRange(early, 1f, 35f);
            Assert.Equal(40f, Quaternion.Angle(Quaternion.identity, antique.rotation), 1f);
            // The angle between world forward and the antique's forward is also 40, so the turn is
            // about the vertical axis.
            Assert.Equal(40f, Vector3.Angle(Vector3.forward, antique.forward), 1f);

            // Each zoom step brings it 1 unit nearer the camera, up to 2 steps.
            for (int i = 0; i < 3; i++)
            {
                // Three scroll steps, but only two count: the zoom stops at its maximum of 2.
                Scroll(120f);
                Engine.RunSeconds(1f);
            }
            Assert.Equal(home.z - 2f, antique.position.z, 2);
            // One step back leaves it one unit nearer than home.
            Scroll(-120f);
            Engine.RunSeconds(1f);
            Assert.Equal(home.z - 1f, antique.position.z, 2);

            // Move drags it across the screen at its depth, up to 10% of the screen from the edge.
            Drag(MouseButton.Middle, 30f);
            Engine.RunSeconds(2f);
            // A 300 pixel drag puts it 300 pixels right of the screen centre at 960, still at the
            // zoomed depth.
            Assert.Equal(960f + 300f, scene.ScreenOf(antique.position).x, 1f);
            Assert.Equal(home.z - 1f, antique.position.z, 2);
            // 1000 more pixels would carry it past the edge. It stops at 90 percent of the 1920
            // pixel width, 1728.
            Drag(MouseButton.Middle, 100f);
            Engine.RunSeconds(2f);
            Assert.Equal(1920f * 0.9f, scene.ScreenOf(antique.position).x, 1f);

            // Reset brings it back to the centre, unzoomed and unturned.
            Keyboard.current.Press(Key.R);
            Engine.Frame();
            Keyboard.current.Release(Key.R);
            // Three seconds let position, zoom and rotation ease back before the near-equality
            // checks.
            Engine.RunSeconds(3f);
            Assert.True(Vector3.Distance(home, antique.position) < 0.01f);
            Assert.True(Quaternion.Angle(Quaternion.identity, antique.rotation) < 0.5f);
            Assert.Empty(Host.Problems);
        }
    }
}
