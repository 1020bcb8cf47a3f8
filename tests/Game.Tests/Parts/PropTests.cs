/*
 * Tests the dragged and clicked props: knob, windup key, telephone dial, typewriter key and
 * handle, and camera cap with its flash and zoom knob. Each is built from PartScene parts with
 * fields set before Start. Around maps an angle to a point on a unit circle facing the camera, in
 * the x–y plane for the camera on -z and the x–z plane for the one looking down from y = 10. Drags
 * are a Press followed by a run of MoveTo steps along that circle.
 */
using System.Collections.Generic;
using System.Linq;
using POP.Sound;
using UnityEngine;
using UnityEngine.Events;
using UnityStandIn;
using Xunit;

namespace Game.Tests.Parts
{
    public class PropTests
    {
        /// <summary>
        /// Degrees run from +y (upright) or +z (flat) toward +x at radius 1. For example, 0° flat
        /// gives center + (0, 0, 1) and 90° flat gives center + (1, 0, ~0).
        /// </summary>
        private static Vector3 Around(Vector3 center, float degrees, bool upright)
        {
            float x = Mathf.Sin(degrees * Mathf.Deg2Rad), y = Mathf.Cos(degrees * Mathf.Deg2Rad);
            return center + (upright ? new Vector3(x, y, 0) : new Vector3(x, 0, y));
        }

        /// <summary>
        /// Wires the part's mouse enter and exit events to the prop's handlers.
        /// </summary>
        private static void Hover(AntiquePart part, UnityAction enter, UnityAction exit)
        {
            part.OnMouseEnterAction.AddListener(enter);
            part.OnMouseExitAction.AddListener(exit);
        }

        [Fact]
        public void Knob_DragTurnsItAndReportsNormalizedRotation()
        {
            // Pitch 90 looks straight down from y = 10, so flat points (x, 0, z) fall across the
            // screen.
            var scene = new PartScene(new Vector3(0, 10, 0), new Vector3(90, 0, 0));
            var midiGo = scene.Object("MIDI");
            var mixer = StandInAudio.CreateMixer("Master", null, null);
            // A pitch range of -12..12 has its middle at 0, which the half-turn check expects.
            var midi = PartScene.Add<MIDISoundEffect>(midiGo, "audioMixerGroup", StandInAudio.AddGroup(mixer, "Master/MIDI"), "pitchRange", new Vector2(-12, 12));
            var turned = new UnityEvent<float>();
            turned.AddListener(midi.OnPitchKnobChanged);
            // The 3 × 0.5 × 3 box takes in every radius-1 drag point.
            AntiquePart part = scene.Part("PitchKnob", Vector3.zero, new Vector3(3, 0.5f, 3), midiGo.transform);
            var knob = PartScene.Add<PartKnob>(part.gameObject, "targetTransform", part.transform, "axisTransform", midiGo.transform,
                "maxEulerAngle", new Vector3(0, 90, 0), "planeNormal", Vector3.up, "onDragRotationNormalized", turned);
            Hover(part, knob.OnMouseEnterObject, knob.OnMouseExitObject);
            scene.Start();

            scene.MoveTo(Around(Vector3.zero, 0, false));
            scene.Press(true);
            // The drag presses at 0° and moves in 5° steps up to 45°, half of the 90°
            // maxEulerAngle.
            for (int a = 10; a <= 45; a += 5)
                scene.MoveTo(Around(Vector3.zero, a, false));
            scene.Press(false);

            // From 45 of 90 degrees the test expects a normalized 0.5, which gives MIDI.Pitch 0.5
            // and a mixer pitch at the middle of the range, 0.
            Assert.Equal(45f, part.transform.localEulerAngles.y, 1);
            Assert.True(mixer.GetFloat("MIDI_Pitch", out float pitch));
            Assert.Equal(0f, pitch, 1);
            Assert.Equal(0.5f, midi.Pitch, 2);
            Assert.Empty(Host.Problems);
        }

        [Fact]
        public void Windup_WoundAndReleased_PlaysMusicForTheWoundTime()
        {
            var scene = new PartScene(new Vector3(0, 0, -10), Vector3.zero);
            // Creates the AudioManager that the music events are played through.
            PartScene.Audio();
            AudioEvent music = PartScene.Sound("Music", 60f);
            var box = scene.Object("MusicBox");
            var sound = PartScene.Add<WindupSound>(box, "musicAE", music, "musicReverbAE", PartScene.Sound("Reverb", 60f),
                "cap", scene.Part("Cap", new Vector3(5, 0, 0), Vector3.one));
            float duration = 0f;
            var started = new UnityEvent<float>();
            started.AddListener(d => duration = d);
            started.AddListener(sound.OnMusicStart);
            var stopped = new UnityEvent();
            stopped.AddListener(sound.OnMusicStop);
            // The key's box spans x ±1.5 and y ±2, so points at radius 1 around the pivot (0,
            // 0.45, 0) stay on it.
            AntiquePart key = scene.Part("Key", Vector3.zero, new Vector3(3, 4, 1), box.transform);
            var windup = PartScene.Add<PartWindup>(key.gameObject, "windupMaxAngle", 30f, "targetTransform", key.transform,
                "wheelTransform", scene.Object("Wheel").transform, "lpTransform", scene.Object("LP").transform,
                "rotateSpeedCurve", AnimationCurve.Constant(0, 1, 1), "onMusicStart", started, "onMusicStop", stopped);
            Hover(key, windup.OnMouseEnterObject, windup.OnMouseExitObject);
            scene.Start();
            // The music counts as playing while any AudioPlayer holds the music event.
            bool Playing() => Object.FindObjectsOfType<AudioPlayer>().Any(p => p.Event == music);

            var pivot = new Vector3(0, 0.45f, 0);
            scene.MoveTo(Around(pivot, 0, true));
            scene.Press(true);
            // The drag turns from 10° to 400° in 10° steps, more than a full turn against the 30°
            // windupMaxAngle.
            for (int a = 10; a <= 400; a += 10)
                scene.MoveTo(Around(pivot, a, true));
            scene.Press(false);
            // Two frames after release let onMusicStart fire with the wound duration.
            Engine.Frames(2);

            // The test expects about one second of music for this winding. The range allows for
            // frame timing.
            Assert.InRange(duration, 0.9f, 1.15f);
            Assert.True(Playing());
            // The music is still playing 0.2 s before the duration ends and has stopped 0.1 s
            // after it.
            Engine.RunSeconds(duration - 0.2f);
            Assert.True(Playing());
            Engine.RunSeconds(0.3f);
            Assert.False(Playing());
            Assert.Empty(Host.Problems);
        }

        /// <summary>
        /// A telephone seen from above: its dial and, beside it, the handset part.
        /// </summary>
        internal static (AntiquePart handset, GameObject phone) Telephone(PartScene scene, UnityEvent<int> onDial)
        {
            var phone = scene.Object("Telephone");
            // Both 0.2 s clips sit on the phone root, which serves as both animation and
            // rootAnimation.
            var anim = PartScene.Clips(phone, ("Anim_Antique_Telephone_DialRotateComplete", 0.2f), ("Anim_Antique_Telephone_DialRotateStart", 0.2f));
            AntiquePart dialPart = scene.Part("Dial", Vector3.zero, new Vector3(3, 0.2f, 3), phone.transform);
            var dial = PartScene.Add<PartTelephoneDial>(dialPart.gameObject, "target", dialPart.transform, "axisTransform", phone.transform,
                "lerpSpeed", 720f, "destinationDir", Around(Vector3.zero, -30, false), "numberStartDir", Around(Vector3.zero, -60, false),
                "telephoneSound", PartScene.Add<TelephoneSound>(phone), "animation", anim, "rootAnimation", anim, "rotateDelay", 0.1f, "onDialInput", onDial);
            Hover(dialPart, dial.OnMouseEnterObject, dial.OnMouseExitObject);
            // The handset sits at x = 4, off the dial's drag circle.
            return (scene.Part("Handset", new Vector3(4, 0, 0), Vector3.one, phone.transform), phone);
        }

        /// <summary>
        /// Puts a finger in the hole of the digit, turns the dial round to the finger stop and lets go.
        /// </summary>
        internal static void Dial(PartScene scene, int digit)
        {
            // Digit 1's hole is at -80° and each following digit is 45° further back. For example,
            // digit 3 is at -170° and digit 7 at -350°.
            float hole = -80 - 45 * (digit - 1);
            scene.MoveTo(Around(Vector3.zero, hole, false));
            scene.Press(true);
            // Thirty-six 10° steps turn a full 360° from the hole, so digit 3's drag ends at 190°.
            for (int step = 1; step <= 36; step++)
                scene.MoveTo(Around(Vector3.zero, hole + 10 * step, false));
            scene.Press(false);
            // Waits 1.2 s before the next digit. The test then expects the dial back at 0°.
            Engine.RunSeconds(1.2f);
        }

        [Fact]
        public void TelephoneDial_ReportsTheDialledDigit()
        {
            var scene = new PartScene(new Vector3(0, 10, 0), new Vector3(90, 0, 0));
            var digits = new List<int>();
            var onDial = new UnityEvent<int>();
            onDial.AddListener(digits.Add);
            var (_, phone) = Telephone(scene, onDial);
            scene.Start();

            Dial(scene, 3);
            Dial(scene, 7);

            Assert.Equal(new[] { 3, 7 }, digits);
            // The precision of 0 checks only whole degrees.
            Assert.Equal(0f, phone.transform.Find("Dial").localEulerAngles.y, 0);
            Assert.Empty(Host.Problems);
        }

        [Fact]
        public void TypewriterKey_MovesTheCarriageOneStep_HandleReturnsIt()
        {
            var scene = new PartScene(new Vector3(0, 0, -10), Vector3.zero);
            // The carriage starts at x = -2, and each key press is expected to move it 0.1.
            var carriage = PartScene.Add<TypewriterCarriage>(scene.Object("Carriage", new Vector3(-2, 1, 0)), "keyMoveDuration", 0.2f,
                "animCurve", AnimationCurve.Linear(0, 0, 1, 1), "handleSpeed", 2f, "handleAnimCurve", AnimationCurve.Linear(0, 0, 1, 1));
            AntiquePart key = scene.Part("KeyA", Vector3.zero, Vector3.one);
            PartScene.Add<PartKeyCap>(key.gameObject, "carriage", carriage, "delay", 0.1f);
            AntiquePart handle = scene.Part("Handle", new Vector3(3, 0, 0), Vector3.one);
            var handleAnim = PartScene.Clips(handle.gameObject, ("CarriageReturn", 0.6f));
            PartScene.Add<PartTypewriterHandle>(handle.gameObject, "handleAnimation", handleAnim, "preDelay", 0.1f,
                "carriageReturnClip", handleAnim.GetClip("CarriageReturn"), "carriage", carriage);
            scene.Start();

            scene.Click(Vector3.zero);
            // The 0.3 s covers the key's 0.1 s delay plus the 0.2 s keyMoveDuration.
            Engine.RunSeconds(0.3f);
            Assert.Equal(-1.9f, carriage.transform.localPosition.x, 3);
            scene.Click(Vector3.zero);
            Engine.RunSeconds(0.3f);
            Assert.Equal(-1.8f, carriage.transform.localPosition.x, 3);

            // The handle is at x = 3. After 0.4 s the carriage is expected back at -2 from -1.8.
            scene.Click(new Vector3(3, 0, 0));
            Assert.True(handleAnim.IsPlaying("CarriageReturn"));
            Engine.RunSeconds(0.4f);
            Assert.Equal(-2f, carriage.transform.localPosition.x, 3);
            Assert.Empty(Host.Problems);
        }

        [Fact]
        public void CameraCap_BlocksTheFlashAndTheZoomKnobUntilTakenOff()
        {
            // The same name serves both for the clip and for the IsPlaying check.
            const string ZoomFail = "Anim_Antique_Camera_ZoomButton_Fail";
            var scene = new PartScene(new Vector3(0, 0, -10), Vector3.zero);
            var lensGo = scene.Object("Lens");
            var lens = PartScene.Add<CameraLens>(lensGo, "outside", scene.Object("Outer", default, lensGo.transform).transform,
                "inside", scene.Object("Inner", default, lensGo.transform).transform);
            // The cap at x = -3, the flash at 0 and the zoom at 3 are 1-unit boxes 3 apart, so
            // each click hits only one.
            AntiquePart capPart = scene.Part("Cap", new Vector3(-3, 0, 0), Vector3.one);
            var capAnim = PartScene.Clips(capPart.gameObject, ("CapOn", 0.3f), ("CapOff", 0.3f));
            var cap = PartScene.Add<PartCameraCap>(capPart.gameObject, "animations", capAnim, "cameraLens", lens);
            AntiquePart flashPart = scene.Part("Flash", Vector3.zero, Vector3.one);
            var flashAnim = PartScene.Clips(flashPart.gameObject, ("FlashOn", 0.3f), ("FlashOff", 0.3f), ("FlashFail", 0.3f));
            var flash = PartScene.Add<PartFlashButton>(flashPart.gameObject, "animations", flashAnim,
                "failAnimation_on", flashAnim.GetClip("FlashFail"), "cameraCap", cap);
            AntiquePart zoomPart = scene.Part("ZoomKnob", new Vector3(3, 0, 0), Vector3.one);
            var zoomAnim = PartScene.Clips(zoomPart.gameObject, (ZoomFail, 0.3f));
            var failed = 0;
            var onFail = new UnityEvent();
            onFail.AddListener(() => failed++);
            var zoom = PartScene.Add<PartZoomKnob>(zoomPart.gameObject, "handle", scene.Object("Handle", default, zoomPart.transform).transform,
                "cameraLens", lens, "outline", zoomPart.gameObject.AddComponent<MeshRenderer>(), "cap", cap, "failAnimation", zoomAnim, "onFail", onFail);
            Hover(zoomPart, zoom.OnMouseEnterObject, zoom.OnMouseExitObject);
            scene.Start();

            // With the cap on, the flash plays FlashFail and stays untriggered, and the zoom plays
            // its fail clip and raises onFail once.
            scene.Click(Vector3.zero);
            Assert.True(flashAnim.IsPlaying("FlashFail"));
            Assert.False(flash.IsTriggered);
            scene.Click(new Vector3(3, 0, 0));
            Assert.True(zoomAnim.IsPlaying(ZoomFail));
            Assert.Equal(1, failed);

            scene.Click(new Vector3(-3, 0, 0));
            // Per the asserts, clicking the cap leaves it untriggered while CapOff plays. After
            // that, the flash triggers.
            Assert.False(cap.IsTriggered);
            Assert.True(capAnim.IsPlaying("CapOff"));
            scene.Click(Vector3.zero);
            Assert.True(flash.IsTriggered);
            Assert.True(flashAnim.IsPlaying("FlashOn"));
            scene.Click(new Vector3(3, 0, 0));
            // The count stays at 1, so onFail was not raised once the cap was off.
            Assert.Equal(1, failed);
            Assert.Empty(Host.Problems);
        }
    }
}
