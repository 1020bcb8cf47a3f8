/*
 * Drives the air blow gun through a stage scene. The test sets up its move, use and end-use
 * states, picks the gun with key 1 and holds the left button over the antique's centre. It then
 * checks the power ramp, the battery drain, the gauge needle, the dirt mask the gun blows off and
 * the recharge after release. The move state's onUpdate event calls ChargeAirBlowGun, which
 * refills the battery once the button is up.
 */
using Game.Tests.Cleaning;
using UnityEngine;
using UnityEngine.Events;
using UnityEngine.InputSystem;
using UnityEngine.InputSystem.LowLevel;
using UnityStandIn;
using Xunit;

namespace Game.Tests.Tools
{
    public class AirBlowGunTests
    {
        [Fact]
        public void HoldingCleanRampsDrainsAndBlowsDirtOffUntilEmptyAndReleasingRecharges()
        {
            var scene = new StageScene(ToolType.AirBlowGun);
            var gun = scene.AddTool<AirBlowGun>(ToolType.AirBlowGun, 0,
                (typeof(AirBlowMoveState), ToolStateName.AirBlowMove), (typeof(AirBlowState), ToolStateName.AirBlowUse),
                (typeof(AirBlowEndUseState), ToolStateName.EndUse));
            // A weak brush and a short painting time keep the centre's mask value between 1 and
            // 250, as asserted below, rather than clearing it.
            gun.ToolData.brushData.brushFlatStrength = 0.01f;
            gun.ToolData.brushData.paintingTimeLimit = 0.1f;
            Transform visual = gun.transform.Find("Visual");
            GameObject detector = StageScene.Child(visual.gameObject, "MeshDetector");
            Transform gauge = StageScene.Child(gun.gameObject, "Gauge").AddComponent<AngleLerp>().transform;
            // Linear performance curve from 0 to 1. The gauge is an AngleLerp on its own child,
            // and its rotation is read as the needle.
            gun.With("performanceGraph", AnimationCurve.Linear(0f, 0f, 1f, 1f)).With("angleGauge", gauge.GetComponent<AngleLerp>())
                .With("meshDetector", detector);
            gun.GetComponentInChildren<AirBlowMoveState>(true).With("lerpValue", 30f).With("rotated", visual)
                .With("targetLocalRot", Quaternion.identity).With("onUpdate", Recharge(gun));
            GameObject rayStart = StageScene.Child(visual.gameObject, "RayStart");
            // The ray start at (-0.25, -0.25), with a 0.5 by 0.5 area and 2 x 2 rays, covers a
            // square centred on the visual.
            rayStart.transform.localPosition = new Vector3(-0.25f, -0.25f, 0f);
            gun.GetComponentInChildren<AirBlowState>(true).With("rayStartTrn", rayStart.transform).With("width", 0.5f).With("height", 0.5f)
                .With("wCount", 2).With("hCount", 2).With("antiqueLayer", (LayerMask)LayerMask.GetMask("Antique"))
                .With("meshDetectorTrn", detector.transform).With("operationGraph", AnimationCurve.Linear(0f, 0f, 1f, 1f))
                .With("vfxCurve", AnimationCurve.Linear(0f, 0f, 1f, 1f)).With("airBlowEffect", detector.AddComponent<ParticleSystem>())
                .With("animator", detector.AddComponent<Animator>()).With("airBlowSpeed", detector.AddComponent<AirBlowSpeed>());
            scene.Load();

            // Key 1 picks the gun; the mouse is on the antique's centre.
            Keyboard.current.Press(Key.Digit1);
            Engine.Frame();
            Keyboard.current.Release(Key.Digit1);
            Mouse.current.MoveTo(new Vector2(960f, 540f));
            Engine.Frames(30);
            Mouse.current.Press(MouseButton.Left);
            Engine.RunSeconds(0.5f);
            // Half a second into the one-second ramp, the power multiplier is about 0.5 and the
            // battery is still full.
            Assert.Equal(0.5f, gun.PowerMultiplier, 1);
            Assert.Equal(1f, gun.Battery);

            // Past the one second ramp the battery drains, and the needle follows it down.
            Engine.RunSeconds(1f);
            Assert.Equal(0.5f, gun.Battery, 1);
            Assert.InRange(Quaternion.Angle(Quaternion.identity, gauge.localRotation), 90f, 120f);
            Engine.RunSeconds(1f);
            // Two seconds past the ramp the battery is empty, and the mesh detector has been
            // switched off.
            Assert.Equal(0f, gun.Battery);
            Assert.False(detector.activeSelf);
            byte blown = scene.Mask(32, 32).r;
            Assert.InRange(blown, 1, 250);
            // Mask point (10, 10), off the centre, is untouched at 255.
            Assert.Equal(255, scene.Mask(10, 10).r);
            Engine.RunSeconds(0.5f);
            // With the battery empty, half a second more leaves the centre's mask unchanged and
            // the needle back within 5 degrees of rest.
            Assert.Equal(blown, scene.Mask(32, 32).r);
            Assert.InRange(Quaternion.Angle(Quaternion.identity, gauge.localRotation), 0f, 5f);

            Mouse.current.Release(MouseButton.Left);
            // Released, the move state's recharge brings the battery back to about half in half a
            // second.
            Engine.RunSeconds(0.5f);
            Assert.Equal(0.5f, gun.Battery, 1);
            Assert.Empty(Host.Problems);
        }

        /// <summary>The scene recharges the gun on each frame of its move state.</summary>
        private static UnityEvent Recharge(AirBlowGun gun)
        {
            var update = new UnityEvent();
            update.AddListener(gun.ChargeAirBlowGun);
            return update;
        }
    }
}
