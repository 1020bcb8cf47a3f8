/*
 * Tests AudioManager's pooled players, max-count groups, priority, fades, scene-bound BGM,
 * snapshots, event and button triggers, and the volume slider with its save file. Manager builds a
 * three-group mixer, maps the groups to ids 0..2 and initialises the singleton. Event builds a
 * one-element AudioEvent sent to id 2 with a fixed pitch. Playing filters live players by event
 * and by whether their source is sounding. The mixer field is shared so tests can read snapshots
 * and group values.
 */
using System.Collections.Generic;
using System.IO;
using System.Linq;
using POP.Sound;
using UnityEngine;
using UnityEngine.Audio;
using UnityEngine.EventSystems;
using UnityEngine.UI;
using UnityStandIn;
using Xunit;

namespace Game.Tests.Sound
{
    public class SoundTests
    {
        /// <summary>
        /// Manager sets this field. The snapshot and slider tests read it.
        /// </summary>
        private AudioMixer mixer;

        /// <summary>
        /// The boot scene's AudioManager with its mixer (groups Master, BGM, SFX under ids 0..2),
        /// initialised as StartWithIt does.
        /// </summary>
        private AudioManager Manager(params (string field, object value)[] fields)
        {
            mixer = StandInAudio.CreateMixer("Mixer", new[] { "Master", "Master/BGM", "Master/SFX" },
                new[] { "Default", "DiarySolo", "Antique_Vase_Body_Brush" });
            // The groups are assumed to come back in creation order, so id 2 is SFX, which the
            // routing check expects.
            AudioMixerGroup[] groups = mixer.FindMatchingGroups("");
            AudioManager manager = Host.Add<AudioManager>("AudioManager")
                .With("masterMixer", mixer)
                .With("mixerGroups", new Dictionary<int, AudioMixerGroup> { { 0, groups[0] }, { 1, groups[1] }, { 2, groups[2] } });
            // The extra fields are set before Init so that Init sees them.
            foreach (var (field, value) in fields)
            {
                manager.With(field, value);
            }
            SerializedMonoSingleton<AudioManager>.Instance.Init();
            return manager;
        }

        private static AudioEvent Event(string name, float length, bool loop = false, float volume = 1f,
            float pitch = 1f, float fadeOut = 0f, int group = 0, float fadeIn = 0f)
        {
            // Setting minPitch equal to maxPitch makes the played pitch fixed.
            AudioElement element = new AudioElement()
                .With("clip", StandInAudio.CreateClip(name, length)).With("volume", volume)
                .With("minPitch", pitch).With("maxPitch", pitch).With("fadeOutTime", fadeOut).With("fadeInTime", fadeIn);
            AudioEvent audioEvent = ScriptableObject.CreateInstance<AudioEvent>()
                .With("loop", loop).With("mixerKey", new AudioMixerKey { Id = 2 })
                .With("maxCountGroupKey", new MaxCountGroupKey { Id = group });
            audioEvent.name = name;
            audioEvent.Elements.Add(element);
            return audioEvent;
        }

        private static AudioPlayer[] Playing(AudioEvent audioEvent)
        {
            // Pooled players whose clip has ended are left out by the isPlaying filter.
            return Object.FindObjectsOfType<AudioPlayer>()
                .Where(p => p.Event == audioEvent && p.Source.isPlaying).ToArray();
        }

        [Fact]
        public void PlayUsesAPooledPlayerThatReturnsWhenTheClipEnds()
        {
            Host.Boot();
            AudioEvent click = Event("Click", 0.5f, volume: 0.4f, pitch: 1.25f);
            AudioManager manager = Manager(("idEvents", new Dictionary<string, AudioEvent> { { "click", click } }));

            AudioPlayer player = manager.Play(click);
            Engine.Frame();

            Assert.True(player.Source.isPlaying);
            Assert.Equal(0.4f, player.Source.volume, 3);
            Assert.Equal(1.25f, player.Source.pitch, 3);
            Assert.Equal("SFX", player.Source.outputAudioMixerGroup.name);

            // A 0.5 s clip at pitch 1.25 ends after 0.5 / 1.25 = 0.4 s.
            Engine.RunSeconds(0.5f / 1.25f);
            Assert.False(player.Source.isPlaying);
            Assert.False(player.gameObject.activeSelf);

            // Back in the pool, the same player serves the next play, here found by its text id.
            Assert.Same(player, manager.Play("click"));
            Assert.Same(click, player.Event);
            // An id with no entry in idEvents yields no player.
            Assert.Null(manager.Play("unknown"));
            Assert.Empty(Host.Problems);
        }

        [Fact]
        public void PriorityMaxCountAndFadeOutRules()
        {
            Host.Boot();
            AudioEvent ambience = Event("Ambience", 10f, loop: true, fadeOut: 0.5f);
            AudioEvent voice = Event("Voice", 1f);
            AudioEvent step = Event("Step", 1f, group: 1);
            AudioPriorityData priority = ScriptableObject.CreateInstance<AudioPriorityData>()
                .With("priorityData", new Dictionary<int, List<AudioEvent>> { { 0, new List<AudioEvent> { voice } }, { 1, new List<AudioEvent> { ambience } } });
            MaxCountGroupKeyList groups = ScriptableObject.CreateInstance<MaxCountGroupKeyList>();
            // Group 1 allows two plays within any 0.2 s window.
            groups.KeyList.Add(new MaxCountGroupKeyList.IdKey_Mixer { Id = 1, maxCountNum = 2, maxCountFrame = 0.2f });
            AudioManager manager = Manager(("priorityData", priority), ("maxCountGroupKeyList", groups));

            // Max count: two steps within 0.2 s, the third is refused, later ones play again.
            Assert.NotNull(manager.Play(step));
            Assert.NotNull(manager.Play(step));
            Assert.Null(manager.Play(step));
            // After 0.25 s the first window is over, so a fourth step plays.
            Engine.RunSeconds(0.25f);
            Assert.NotNull(manager.Play(step));

            // Fade-out: stopping the loop lowers its volume over frames, then frees the player.
            AudioPlayer loop = manager.Play(ambience);
            Engine.Frames(2);
            Assert.True(loop.Source.isPlaying);
            loop.Stop();
            // The fade-out lasts 0.5 s. The volume is sampled at 0.2 s and again at 0.35 s.
            Engine.RunSeconds(0.2f);
            float faded = loop.Source.volume;
            Engine.RunSeconds(0.15f);
            // Between the two samples the volume must drop by at least 0.1 and stay above 0.05.
            Assert.InRange(loop.Source.volume, 0.05f, faded - 0.1f);
            // By 0.55 s the fade is over and the player is back in the pool, inactive.
            Engine.RunSeconds(0.2f);
            Assert.False(loop.gameObject.activeSelf);

            // Priority: the voice (0) stops the ambience (1), with its fade-out.
            manager.Play(ambience);
            Engine.Frames(2);
            manager.Play(voice);
            // The 0.6 s run is longer than the ambience's 0.5 s fade-out.
            Engine.RunSeconds(0.6f);
            Assert.Empty(Playing(ambience));
            Assert.Single(Playing(voice));
            Assert.Empty(Host.Problems);
        }

        [Fact]
        public void FadeInAndScheduledFadeOutLeaveTheMiddleAudible()
        {
            Host.Boot();
            AudioManager manager = Manager();
            // The 2 s clip has 0.5 s fades, so at 1 s it is at the full 0.8 and by 2.2 s it is
            // finished.
            AudioEvent chime = Event("Chime", 2f, volume: 0.8f, fadeIn: 0.5f, fadeOut: 0.5f);

            AudioPlayer player = manager.Play(chime);
            Engine.RunSeconds(1f);
            Assert.True(player.Source.isPlaying);
            Assert.Equal(0.8f, player.Source.volume, 2);

            Engine.RunSeconds(1.2f);
            Assert.False(player.gameObject.activeSelf);
            Assert.Empty(Host.Problems);
        }

        [Fact]
        public void BgmSwitchesAndStaysOnlyForItsScene()
        {
            Host.Boot();
            // Registers every SceneType name as a build scene so that ChangeScene can load them.
            BuildSettings.Scenes = System.Enum.GetNames(typeof(SceneType)).ToList();
            AudioManager manager = Manager();
            AudioEvent title = Event("Title", 60f, loop: true);
            AudioEvent chapter = Event("Chapter", 60f, loop: true);

            manager.PlayBGM(title);
            Engine.Frame();
            Assert.Single(Playing(title));

            MySceneManager.Instance.ChangeScene(SceneType.ChapterScene);
            Engine.Frame();
            manager.PlayBGM(chapter);
            // Playing the same BGM twice is expected to leave a single player.
            manager.PlayBGM(chapter);
            Engine.Frame();
            Assert.Empty(Playing(title));
            Assert.Single(Playing(chapter));

            // Back to the title and started again: the chapter's music goes on into its scene.
            MySceneManager.Instance.ChangeScene(SceneType.StartScene);
            Engine.Frame();
            Host.Add<BlackScreen>("BlackScreen").With("blackScreen", Host.Add<CanvasGroup>("Black"));
            StartButton start = Host.Add<StartButton>("Start");
            start.ChangeScene(SceneType.ChapterScene);
            // The 1.2 s run lets the start button's scene change go through.
            Engine.RunSeconds(1.2f);
            Assert.Single(Playing(chapter));

            // Towards another scene it stops.
            manager.StopOrRemainBGM(SceneType.MainScene_Day);
            Engine.Frame();
            Assert.Empty(Playing(chapter));

            manager.PlayBGM(title);
            Engine.Frame();
            manager.StopBGM();
            Engine.Frame();
            Assert.Empty(Playing(title));
            Assert.Empty(Host.Problems);
        }

        [Fact]
        public void SnapshotsFollowChangeSnapShotsAndBgmEffects()
        {
            Host.Boot();
            AudioManager manager = Manager();

            // The snapshot names come from those given to CreateMixer in Manager.
            manager.ChangeSnapShots("Antique_Vase_Body_Brush", 0.5f);
            Assert.Equal("Antique_Vase_Body_Brush", StandInAudio.CurrentSnapshot(mixer).name);

            EventManager<BgmEffectEvent>.TriggerEvent(EventName.OnBGMEffectStart, BgmEffectEvent.DiarySolo);
            Assert.Equal("DiarySolo", StandInAudio.CurrentSnapshot(mixer).name);

            manager.ChangeSnapShots(AudioManager.SnapShot.Default, 0);
            Assert.Equal("Default", StandInAudio.CurrentSnapshot(mixer).name);
            Assert.Empty(Host.Problems);
        }

        [Fact]
        public void TriggersPlayOnGameEventClickAndHover()
        {
            Host.Boot();
            Manager();
            AudioEvent clear = Event("Clear", 1f);
            AudioEvent click = Event("Click", 1f);
            AudioEvent hover = Event("Hover", 1f);
            Host.Add<SoundTriggerByGameEvent>("OnClear").With("audioEvent", clear).With("evtName", EventName.OnGameClear);
            Button button = Host.Add<Button>("Button");
            SoundTriggerOnButton trigger = button.gameObject.AddComponent<SoundTriggerOnButton>()
                .With("button", button).With("clickEvent", click).With("hoverEvent", hover);
            Engine.Frame();

            EventManager.TriggerEvent(EventName.OnGameClear);
            // The click and the pointer-enter events stand in for the player clicking and hovering
            // over the button.
            Host.Click(button.gameObject);
            ExecuteEvents.Execute(button.gameObject, new PointerEventData(EventSystem.current), ExecuteEvents.pointerEnterHandler);
            Engine.Frame();

            Assert.Single(Playing(clear));
            Assert.Single(Playing(click));
            Assert.Single(Playing(hover));
            Assert.Empty(Host.Problems);
        }

        [Fact]
        public void VolumeSliderSetsAndSavesTheGroupVolumeThatVolumeLoadApplies()
        {
            Host.Boot();
            AudioManager manager = Manager();
            SaveData previous = new SaveData();
            previous.OptionData.Volumes.Add(new VolumePair { name = "SFX", decibel = -20f });
            string file = Path.Combine(Application.persistentDataPath, "SaveData.json");
            // The save file is written before VolumeLoad wakes up, holding SFX at -20 dB.
            File.WriteAllText(file, JsonUtility.ToJson(previous));

            Host.Add<VolumeLoad>("VolumeLoad").With("masterMixer", mixer);
            Slider slider = Host.Add<Slider>("SfxSlider");
            Host.Add<VolumeSlider>("SfxVolume").With("audioMixerKey", new AudioMixerKey { Id = 2 })
                .With("master", mixer).With("slider", slider).With("volumeText", Host.Add<TMPro.TextMeshProUGUI>("Text"));
            Engine.Frame();

            mixer.GetFloat("SFX", out float loaded);
            Assert.Equal(-20f, loaded, 3);
            // -20 dB is 20·log10(0.1), so the slider reads 0.1.
            Assert.Equal(0.1f, slider.value, 3);

            slider.value = 0.5f;
            mixer.GetFloat("SFX", out float set);
            // A slider value of 0.5 gives 20·log10(0.5) ≈ -6.02 dB.
            Assert.Equal(-6.02f, set, 2);
            // Moving the slider is expected to write the new decibel value to the save file.
            SaveData saved = JsonUtility.FromJson<SaveData>(File.ReadAllText(file));
            Assert.Equal(-6.02f, saved.OptionData.Volumes.Single(v => v.name == "SFX").decibel, 2);
            Assert.Empty(Host.Problems);
        }
    }
}
