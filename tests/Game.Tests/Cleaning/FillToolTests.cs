/*
 * Drives three tools in turn over one stage scene. The cloth wipes the centre patch. The cotton
 * swab scrubs the low patch until its tip darkens, flips and is thrown away. The fabric vacuum
 * cleans the high patch while its tank fills, and the tank drains after release. Each tool and its
 * states are configured through the With field setters before scene.Load, because Load activates
 * the scene root and runs its first frames. Every later step depends on the tool picked before it,
 * since picking a new tool deselects the held one.
 */
using System.Collections.Generic;
using UnityEngine;
using UnityEngine.Events;
using UnityEngine.InputSystem;
using UnityEngine.InputSystem.LowLevel;
using UnityStandIn;
using Xunit;

namespace Game.Tests.Cleaning
{
    public class FillToolTests
    {
        [Fact]
        public void TheClothWipesTheCottonSwabFillsItsTipAndIsSwappedAndTheVacuumFillsAndEmptiesItsTank()
        {
            // AddTool puts slots 0, 1 and 2 at x = -3, -1.5 and 0 below the antique, from -3 + 1.5
            // * slot.
            var scene = new StageScene(ToolType.Cloth, ToolType.CottonSwab, ToolType.FabricVacuumCleaner);
            // The swab scrubs along random rays: a fixed seed makes its footprint the same every run.
            Random.InitState(1);
            scene.AddPerfectionCheck(false);
            // The cloth's own brush only wets; its scrub brush wipes the dirt off.
            ToolBase cloth = scene.AddTool(ToolType.Cloth, 0, (typeof(WipeState), ToolStateName.Using));
            // Brush(0.5f) gets a stamp texture of side max(2, ceil(0.5 * 2 * 64 / 4)) = 16 pixels
            // and keeps its default wetness of 0.5.
            BrushData wet = StageScene.Brush(0.5f);
            wet.brushDirtLayerStrength = wet.brushSmudgeLayerStrength = 0f;
            cloth.ToolData.brushData = wet;
            // This second brush has wetness zeroed, so the wipe that removes dirt adds no water.
            // The cloth's wet brush supplies the wetness, which is why the check at 30,30 expects
            // R of 0 and A above 0.
            var scrub = ScriptableObject.CreateInstance<ToolDataSO>();
            scrub.brushData = StageScene.Brush(0.5f);
            scrub.brushData.brushWetness = 0f;
            var wipeDust = new GameObject("WipeDust").AddComponent<ParticleSystem>();
            scene.State<WipeState>(ToolType.Cloth).With("scrubData", scrub).With("useParticle", wipeDust);

            // The swab's tip takes a fifth of the dirt a stroke.
            ToolBase swab = scene.AddTool(ToolType.CottonSwab, 1, (typeof(CottonSwabScrubState), ToolStateName.Using),
                (typeof(RotateCottonSwabState), ToolStateName.ScrubFrontToBack), (typeof(ChangeCottonSwabState), ToolStateName.ScrubBackToFront));
            // A 0.1 brush gets a stamp of side max(2, ceil(0.1 * 2 * 64 / 4)) = max(2, 4) = 4
            // pixels.
            BrushData tip = StageScene.Brush(0.1f);
            tip.brushDirtLayerStrength = 0.2f;
            swab.ToolData.brushData = tip;
            MeshRenderer front = Renderer("Front"), back = Renderer("Back");
            // The rigid dirt list is given as an empty array, not left unset.
            scene.State<CottonSwabScrubState>(ToolType.CottonSwab).With("maxDirtPixel", 8f).With("rayOffset", 0.1f).With("brushRayCount", 8)
                .With("brushRayMaxDistance", 0.4f).With("antiqueLayer", (LayerMask)LayerMask.GetMask("Antique"))
                .With("frontDirt", front).With("backDirt", back).With("rigidDirts", new MeshRenderer[0]);
            var spin = new GameObject("Spin").AddComponent<Animation>();
            scene.State<RotateCottonSwabState>(ToolType.CottonSwab).With("rotateAnimation", spin).With("rotateDuration", 0.2f);
            Rigidbody used = new GameObject("UsedSwab").AddComponent<Rigidbody>();
            scene.State<ChangeCottonSwabState>(ToolType.CottonSwab).With("bounceOffObject", used).With("changeDuration", 0.2f)
                .With("visualModel", swab.transform.Find("Visual/Model")).With("spawnPoint", new GameObject("Spawn").transform);

            // The vacuum's tank fills while it is used and drains while it rests on the surface.
            ToolBase vacuum = scene.AddTool(ToolType.FabricVacuumCleaner, 2, (typeof(VacuumCleanerState), ToolStateName.Using));
            MeshRenderer tankRenderer = Renderer("Tank");
            VacuumFill tank = vacuum.gameObject.AddComponent<VacuumFill>().With("vacuumFill", tankRenderer).With("vacuumFillSpeed", 10f);
            var suckedDust = new GameObject("SuckedDust").AddComponent<ParticleSystem>();
            // Each UnityEvent wraps one tank method. Entering, updating and leaving the Using
            // state start, advance and end the fill.
            scene.State<VacuumCleanerState>(ToolType.FabricVacuumCleaner).With("vacuumFill", tank).With("vfxDirt", suckedDust)
                .With("onEnter", Call(tank.OnPaintEnter)).With("onUpdate", Call(tank.Fill)).With("onExit", Call(tank.OnPaintExit));
            // Draining is hooked to the surface-move state's update, so it runs once the button is
            // released and the tool rests over the antique.
            scene.State<SurfaceMoveState>(ToolType.FabricVacuumCleaner).With("onUpdate", Call(tank.Empty));
            scene.Load();

            // Pixel 32 lies in the Centre patch (29 to 34), pixel 11 in Low (8 to 13) and pixel 53
            // in High (50 to 55). ScreenOf(32, 32) maps to local (32.5 / 64 - 0.5) * 4 = 0.03125
            // on each axis.
            Vector2 centre = scene.ScreenOf(32, 32), low = scene.ScreenOf(11, 11), high = scene.ScreenOf(53, 53);
            scene.Pick(ToolType.Cloth, centre);
            scene.Scrub(centre, 6);
            // Pixel 30 is inside the centre patch that the cloth scrubbed.
            Color32 wiped = scene.Mask(30, 30);
            Assert.Equal(0, wiped.r);
            Assert.True(wiped.a > 0);
            Assert.True(wipeDust.particleCount > 0);

            scene.Pick(ToolType.CottonSwab, low);
            // Picking the swab while the cloth is held sends the cloth into its deselect
            // animation.
            Assert.Equal((int)ToolStateName.DeselectAnimation, cloth.FSM.CurStateIndex);
            var states = new HashSet<int>();
            bool tipDirty = false, thrown = false;
            // The states, the tip colour and the thrown swab are checked after every frame,
            // because they are transient. A check made only after the loop could miss them.
            scene.Scrub(low, 60, each: () =>
            {
                states.Add(swab.FSM.CurStateIndex);
                tipDirty |= front.material.GetColor("_Color").a > 0f;
                thrown |= used.gameObject.activeSelf;
            });
            Assert.True(tipDirty);
            Assert.Contains((int)ToolStateName.ScrubFrontToBack, states);
            Assert.Contains((int)ToolStateName.ScrubBackToFront, states);
            Assert.True(thrown);
            Assert.Equal(0, scene.Mask(11, 11).r);

            scene.Pick(ToolType.FabricVacuumCleaner, high);
            // The button stays held, so the tank fill is read while the vacuum is still in Using.
            scene.Scrub(high, 30, hold: true);
            Assert.Equal(0, scene.Mask(53, 53).r);
            Assert.True(tankRenderer.material.GetFloat("_FillAmount") > 0.3f);
            Assert.True(suckedDust.particleCount > 0);
            Mouse.current.Release(MouseButton.Left);
            // After release, 30 frames in surface move let Empty raise the tank's _BottomEmpty
            // value.
            Engine.Frames(30);
            Assert.True(tankRenderer.material.GetFloat("_BottomEmpty") > 0.5f);
            Assert.Empty(Host.Problems);
        }

        /// <summary>
        /// Each renderer gets its own material built with no shader, so the test can read back the
        /// floats and colours the tools write through .material.
        /// </summary>
        private static MeshRenderer Renderer(string name)
        {
            var renderer = new GameObject(name).AddComponent<MeshRenderer>();
            renderer.sharedMaterial = new Material((Shader)null);
            return renderer;
        }

        /// <summary>
        /// Wraps one method in a UnityEvent so it can be assigned to a state's event field.
        /// </summary>
        private static UnityEvent Call(UnityAction action)
        {
            var e = new UnityEvent();
            e.AddListener(action);
            return e;
        }
    }
}
