/*
 * Tests the brush's scrub. Holding Clean erases dirt and smudge under the brush and wets those
 * pixels. The visual turns while in use, and the wetness dries after release. A second test shows
 * that a low brushWetness raises wetness over several frames rather than at once.
 */
using UnityEngine;
using UnityEngine.InputSystem;
using UnityEngine.InputSystem.LowLevel;
using UnityStandIn;
using Xunit;

namespace Game.Tests.Cleaning
{
    public class ScrubTests
    {
        [Fact]
        public void HoldingCleanWithTheBrushScrubsTheDirtAndSmudgeUnderItAndWetsPixelsThatThenDry()
        {
            var scene = new StageScene(ToolType.Brush);
            ToolBase brush = scene.AddTool(ToolType.Brush, 0, (typeof(ScrubState), ToolStateName.Using));
            // BrushRotation is expected to turn the visual while scrubbing, which is checked
            // through its local y angle.
            brush.gameObject.AddComponent<BrushRotation>().With("target", brush).With("lerpSpeed", 1f);
            scene.Load();
            Vector2 centre = scene.ScreenOf(32, 32);
            scene.Pick(ToolType.Brush, centre);

            scene.Scrub(centre, 6, hold: true);
            Assert.Equal((int)ToolStateName.Using, brush.FSM.CurStateIndex);
            Assert.NotEqual(0f, brush.ToolVisualTrn.localEulerAngles.y);
            Mouse.current.Release(MouseButton.Left);
            // One frame after release, the tool is still over the antique, so it falls back to
            // surface move.
            Engine.Frame();

            Color32 scrubbed = scene.Mask(30, 30);
            Assert.Equal(0, scrubbed.r);
            Assert.Equal(0, scrubbed.g);
            Assert.True(scrubbed.a > 200, scrubbed.ToString());
            // Pixel (10, 10) is in the untouched Low patch, so it keeps full dirt and smudge and
            // stays dry.
            Assert.Equal(new Color32(255, 255, 0, 0), scene.Mask(10, 10));
            Assert.Equal((int)ToolStateName.SurfaceMove, brush.FSM.CurStateIndex);

            // Half a second of drying should lower the wetness by more than 20 out of 255.
            Engine.RunSeconds(0.5f);
            Assert.True(scene.Mask(30, 30).a < scrubbed.a - 20);
            Assert.Empty(Host.Problems);
        }

        [Fact]
        public void ASmallBrushWetnessWetsAScrubbedPixelGraduallyRatherThanAtOnce()
        {
            var scene = new StageScene(ToolType.Brush);
            ToolBase brush = scene.AddTool(ToolType.Brush, 0, (typeof(ScrubState), ToolStateName.Using));
            // This wetness is a fifth of the 0.5 default.
            brush.ToolData.brushData.brushWetness = 0.1f;
            scene.Load();
            Vector2 centre = scene.ScreenOf(32, 32);
            scene.Pick(ToolType.Brush, centre);

            scene.Scrub(centre, 5);

            byte wetness = scene.Mask(30, 30).a;
            // After five frames, the wetness should be partial, neither dry nor saturated.
            Assert.InRange(wetness, 40, 110);
            Assert.Empty(Host.Problems);
        }
    }
}
