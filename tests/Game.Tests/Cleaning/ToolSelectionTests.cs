/*
 * Covers picking and putting back a tool by mouse and by hotkeys. The held tool switches between
 * Move and SurfaceMove as the mouse leaves or enters the antique. A second test switches tools
 * right after scrubbing with a dust-emitting brush and expects no engine problems.
 */
using UnityEngine;
using UnityEngine.InputSystem;
using UnityStandIn;
using Xunit;

namespace Game.Tests.Cleaning
{
    public class ToolSelectionTests
    {
        [Fact]
        public void AClickOrHotkeySelectsAToolThatFollowsTheMouseOntoTheSurfaceAndIsPutBack()
        {
            var scene = new StageScene(ToolType.Brush);
            ToolBase brush = scene.AddTool(ToolType.Brush, 0, (typeof(ScrubState), ToolStateName.Using));
            scene.Load();
            Vector2 centre = scene.ScreenOf(32, 32);

            // Three frames over the resting place are enough for the click to land on its
            // collider.
            scene.MoveTo(scene.ScreenOf(brush), 3);
            scene.Click();
            Assert.Equal((int)ToolStateName.Move, brush.FSM.CurStateIndex);
            Assert.Same(brush, scene.Controller.SelectedTool);

            scene.MoveTo(centre);
            Assert.Equal((int)ToolStateName.SurfaceMove, brush.FSM.CurStateIndex);
            // Pixel 32 is about 0.03 units from the face centre, so the visual sits close to the
            // antique's origin.
            Assert.True(Vector3.Distance(brush.ToolVisualTrn.position, scene.Spawned.transform.position) < 0.1f);

            // Off the antique it follows the mouse again; a click on its place puts it back.
            scene.MoveTo(scene.ScreenOf(brush));
            Assert.Equal((int)ToolStateName.Move, brush.FSM.CurStateIndex);
            scene.Click();
            // 0.6 s is expected to cover the put-back animation before Deactivate. By then the
            // visual's local position has returned to zero.
            Engine.RunSeconds(0.6f);
            Assert.Equal((int)ToolStateName.Deactivate, brush.FSM.CurStateIndex);
            Assert.Equal(Vector3.zero, brush.ToolVisualTrn.localPosition);

            // This test expects Digit4 to select the brush and X to put it away.
            Keyboard.current.Press(Key.Digit4);
            Engine.Frames(2);
            Assert.Equal((int)ToolStateName.Move, brush.FSM.CurStateIndex);
            Keyboard.current.Release(Key.Digit4);
            Keyboard.current.Press(Key.X);
            Engine.RunSeconds(0.6f);
            Assert.Equal((int)ToolStateName.Deactivate, brush.FSM.CurStateIndex);
            Assert.Null(scene.Controller.SelectedTool);
            Assert.Empty(Host.Problems);
        }

        [Fact]
        public void SwitchingFromABrushWithDustToAToolWithoutRightAfterCleaningRaisesNoErrors()
        {
            var scene = new StageScene(ToolType.Brush, ToolType.Cloth);
            scene.AddPerfectionCheck(false);
            ToolBase brush = scene.AddTool(ToolType.Brush, 0, (typeof(ScrubState), ToolStateName.Using));
            // Only the brush has a particle prefab. The cloth is given particlePerPixel without
            // one, so the switch goes from a tool with dust to one without.
            brush.ToolData.brushData.brushParticle = Engine.CreatePrefab("Dust").AddComponent<ParticleSystem>();
            brush.ToolData.brushData.particlePerPixel = 10f;
            // Given no states, the cloth has only the default moving states.
            ToolBase cloth = scene.AddTool(ToolType.Cloth, 1);
            cloth.ToolData.brushData.particlePerPixel = 10f;
            scene.Add<CleanVFX>("CleanVFX").With("brushCursor", scene.Cursor).With("updateVFX", true);
            scene.Load();
            Vector2 centre = scene.ScreenOf(32, 32);
            scene.Pick(ToolType.Brush, centre);

            scene.Scrub(centre, 8);
            // Digit2 is pressed straight after the scrub ends, so the brush's dust is still active
            // during the switch.
            Keyboard.current.Press(Key.Digit2);
            Engine.RunSeconds(0.5f);
            Assert.Same(cloth, scene.Controller.SelectedTool);
            Assert.Empty(Host.Problems);
        }
    }
}
