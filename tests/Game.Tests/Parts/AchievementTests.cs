using System;
using System.Collections.Generic;
using System.IO;
using UnityEngine;
using UnityEngine.Events;
using UnityStandIn;
using Xunit;

namespace Game.Tests.Parts
{
    /// <summary>
    /// Plays every achievement source in one scene. It checks what each raises on the
    /// OnAchievementClear event and that Steam ends up holding every achievement name.
    /// </summary>
    public class AchievementTests
    {
        [Fact]
        public void PlayRaisesEachAchievementOnce_AndSteamHasItSet()
        {
            // The camera sits ten units up, looking straight down, so clicks and dial drags land
            // on the XZ plane.
            var scene = new PartScene(new Vector3(0, 10, 0), new Vector3(90, 0, 0));
            // The save of a player who has seen the ending and cleaned two antiques perfectly.
            File.WriteAllText(Path.Combine(Application.persistentDataPath, "SaveData.json"),
                "{\"progressEnding\":true,\"stageResults\":[{\"antique\":0,\"progress\":100,\"state\":1},{\"antique\":1,\"progress\":100,\"state\":1}]}");
            // The telephone and MIDI parts play through the AudioManager, so it is set up before
            // anything starts.
            PartScene.Audio();
            MonoSingleton<AchievementManager>.Instance.Init();
            var raised = new List<AchievementName>();
            // The same delegate instance is handed to StopListening at the end, so the list does
            // not keep collecting in later tests.
            Action<AchievementName> onClear = raised.Add;
            EventManager<AchievementName>.StartListening(EventName.OnAchievementClear, onClear);

            var onDial = new UnityEvent<int>();
            var (handset, phone) = PropTests.Telephone(scene, onDial);
            // Dialling the number rings for preDelay 0.1 + callAudioDuration 0.5, then waits
            // messageDelay 0.1 before the message: 0.7 s in all.
            var message = PartScene.Add<TelephoneHiddenMessage>(phone, "phone", handset, "callAE", PartScene.Sound("Ring", 5f),
                "preDelay", 0.1f, "callAudioDuration", 0.5f, "messageDelay", 0.1f);
            onDial.AddListener(message.OnInputNumber);
            var ocarina = PartScene.Add<OcarinaInteractionAchievement>(scene.Object("Ocarina"));
            var midiGo = scene.Object("MIDI");
            var mixer = StandInAudio.CreateMixer("Master", null, null);
            var midi = PartScene.Add<MIDISoundEffect>(midiGo, "audioMixerGroup", StandInAudio.AddGroup(mixer, "Master/MIDI"),
                "echoWetRange", new Vector2(0, 1), "chorusWeight", new Vector2(0, 1));
            AntiquePart power = scene.Part("Power", new Vector3(-4, 0, 0), Vector3.one, midiGo.transform);
            var player = PartScene.Add<PartAnimatorPlayer>(power.gameObject, "animator", power.gameObject.AddComponent<Animator>(), "antiquePart", power);
            var midiAchievement = PartScene.Add<MIDIAchievement>(midiGo, "animationPlayer", player, "midiSoundEffect", midi);
            var flower = PartScene.Add<FallingMeshAchievement>(scene.Object("Flower"));
            var trigger = PartScene.Add<AchievementTrigger>(scene.Object("Trigger"), "achievementName", AchievementName.FLOWER_FALL);
            var ending = PartScene.Add<EndingCompleteAchievement>(scene.Object("Ending"));
            // Thresholds: two perfect cleans give COMPLETE_ENDING and three give MIDI_ECHO. The
            // save above holds two perfect stage results, so only the first pair can fire.
            var perfect = PartScene.Add<GameAchievement>(scene.Object("Perfect"), "perfectCleanPairs", Pairs((2, AchievementName.COMPLETE_ENDING), (3, AchievementName.MIDI_ECHO)));
            scene.Start();

            // Lift the handset and dial 2-1-7: the phone rings, then the hidden message plays.
            scene.Click(new Vector3(4, 0, 0));
            foreach (int digit in new[] { 2, 1, 7 })
                PropTests.Dial(scene, digit);
            // 0.8 s covers the 0.7 s from the last digit to the hidden message.
            Engine.RunSeconds(0.8f);
            // Exactly one entry, so the ringing and the separate digits raise nothing of their
            // own.
            Assert.Equal(new[] { AchievementName.TELEPHONE_EASTEREGG }, raised);

            // The ocarina's scale counts only in order.
            foreach (int note in new[] { 1, 2, 4, 1, 2, 3, 4, 5, 6, 7 })
                ocarina.Play(note);
            // Only the last raise is checked; the broken run 1-2-4 must not stop the later full
            // scale from counting.
            Assert.Equal(AchievementName.OCARINA_SCALE, raised[^1]);

            // The MIDI pad clicked while powered at each knob's extreme.
            scene.Click(new Vector3(-4, 0, 0));
            // Each knob goes to 0 and then to 1, and the pad button is pressed after every turn.
            foreach (Action knob in new Action[] { () => midi.OnPitchKnobChanged(0), () => midi.OnPitchKnobChanged(1),
                         () => midi.OnEchoAndChorusKnobChanged(0), () => midi.OnEchoAndChorusKnobChanged(1) })
            {
                knob();
                midiAchievement.OnButtonClicked();
            }
            Assert.Equal(AchievementName.MIDI_ECHO, raised[^1]);

            // Cleared so the remaining sources are checked on their own.
            raised.Clear();
            flower.TriggerAchievement();
            flower.TriggerAchievement();
            trigger.TriggerAchievement();
            trigger.TriggerAchievement();
            ending.TriggerAchievement();
            perfect.CheckPerfectClean();
            // The four flower calls yield two FLOWER_FALL raises in all. COMPLETE_ENDING comes
            // once from the ending and once from the two-clean threshold.
            Assert.Equal(new[] { AchievementName.FLOWER_FALL, AchievementName.FLOWER_FALL, AchievementName.COMPLETE_ENDING, AchievementName.COMPLETE_ENDING }, raised);

            // The SortedSet drops repeated raises, but every enum name must have reached Steam at
            // least once.
            Assert.Equal(Enum.GetNames(typeof(AchievementName)), new SortedSet<string>(SteamClient.Achieved));
            EventManager<AchievementName>.StopListening(EventName.OnAchievementClear, onClear);
            Assert.Empty(Host.Problems);
        }

        [Fact]
        public void TelephoneMessage_ResetWhileRinging_LetsTheNumberBeDialledAgain()
        {
            var scene = new PartScene(new Vector3(0, 10, 0), new Vector3(90, 0, 0));
            PartScene.Audio();
            var raised = new List<AchievementName>();
            Action<AchievementName> onClear = raised.Add;
            EventManager<AchievementName>.StartListening(EventName.OnAchievementClear, onClear);
            var onDial = new UnityEvent<int>();
            var (handset, phone) = PropTests.Telephone(scene, onDial);
            var message = PartScene.Add<TelephoneHiddenMessage>(phone, "phone", handset, "callAE", PartScene.Sound("Ring", 5f),
                "preDelay", 0.1f, "callAudioDuration", 3f, "messageDelay", 0.1f);
            onDial.AddListener(message.OnInputNumber);
            scene.Start();

            scene.Click(new Vector3(4, 0, 0));
            foreach (int digit in new[] { 2, 1, 7 })
                PropTests.Dial(scene, digit);
            // The static flag is already set while the phone rings, before any achievement.
            Assert.True(TelephoneHiddenMessage.IsHiddenMessageActive);
            // Skipping mid-ring resets the message. After 3.5 s, past the 0.1 + 3 + 0.1 s it would
            // have taken, nothing has been raised.
            EventManager.TriggerEvent(EventName.OnSkipSuccessUI);
            Engine.RunSeconds(3.5f);
            Assert.Empty(raised);
            Assert.False(TelephoneHiddenMessage.IsHiddenMessageActive);

            // After the reset the same number starts the message again from its first digit.
            foreach (int digit in new[] { 2, 1, 7 })
                PropTests.Dial(scene, digit);
            Engine.RunSeconds(3.5f);
            Assert.Equal(new[] { AchievementName.TELEPHONE_EASTEREGG }, raised);
            EventManager<AchievementName>.StopListening(EventName.OnAchievementClear, onClear);
            Assert.Empty(Host.Problems);
        }

        /// <summary>
        /// GameAchievement's serialized thresholds, as its inspector list holds them.
        /// </summary>
        private static Array Pairs(params (int count, AchievementName name)[] pairs)
        {
            // PerfectCleanPair is a private nested type, so it is built by reflection. Renaming
            // the type or its count or achievementName fields fails only when the test runs.
            Type pairType = typeof(GameAchievement).GetNestedType("PerfectCleanPair", System.Reflection.BindingFlags.NonPublic);
            // A typed array, not object[], so it can be assigned to the serialized field of that
            // element type.
            Array array = Array.CreateInstance(pairType, pairs.Length);
            for (int i = 0; i < pairs.Length; i++)
            {
                object pair = Activator.CreateInstance(pairType);
                pairType.GetField("count").SetValue(pair, pairs[i].count);
                pairType.GetField("achievementName").SetValue(pair, pairs[i].name);
                array.SetValue(pair, i);
            }
            return array;
        }
    }
}
