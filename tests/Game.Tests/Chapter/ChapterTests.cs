/*
 * Runs the chapter-select scene through one visit and a return. The test writes a save with the
 * first antique cleared, builds a GameDataSO of two chapters, starts the GameManager and audio,
 * and records OnChangeStage payloads and OnStageClearAnimStart counts. Load builds and activates
 * the scene. Next and Previous clicks then step through the stages, and Backspace goes back to
 * StartScene. A second Load checks that the last stage shown is restored.
 */
using System;
using System.Collections.Generic;
using System.IO;
using System.Linq;
using Game.Tests.Parts;
using InHouse.UILibrary.Runtime.ABC;
using InHouse.UILibrary.Runtime.OnOff;
using Localization;
using POP.Sound;
using TMPro;
using UnityEngine;
using UnityEngine.EventSystems;
using UnityEngine.InputSystem;
using UnityEngine.SceneManagement;
using UnityEngine.UI;
using UnityStandIn;
using Xunit;

namespace Game.Tests.Chapter
{
    public class ChapterTests
    {
        /// <summary>
        /// Tab-separated rows under a Key, KoKR, EnUS header, of which the asserts read the EnUS
        /// column; chapter_curlInfoMessage has no row here and is asserted as the key itself.
        /// </summary>
        private const string Names = "Key\tKoKR\tEnUS\nchapter_antique_camera_name\t카메라\tCamera\nchapter_antique_camera_info\t기억\tIt remembers\n"
                                     + "chapter_antique_musicbox_name\t오르골\tMusic Box\nchapter_select\t선택\tSelect";

        /// <summary>
        /// Looks holds the cleared, current and locked objects in that order, which are also the a,
        /// b and c entries of the ABCOnOffGroup.
        /// </summary>
        private class ChapterScreen
        {
            public TMP_Text Name, Info, Select;
            public GameObject[] Looks;
            public GameObject Next, Previous;
        }

        /// <summary>
        /// The chapter scene: its localization, black screen, stage view, clear animation, buttons
        /// and the ChapterController, activated together as a scene load does.
        /// </summary>
        private static ChapterScreen Load(AudioEvent[] chapterMusic)
        {
            var root = new GameObject("ChapterScene");
            // Inactive while parts are added, so no component starts before the fields set through
            // PartScene.Add are in place.
            root.SetActive(false);
            GameObject Make(string name)
            {
                var go = new GameObject(name);
                go.transform.SetParent(root.transform, false);
                return go;
            }
            new GameObject("EventSystem").AddComponent<EventSystem>().transform.SetParent(root.transform);
            // After the GameObject, PartScene.Add takes pairs of serialized field name and value;
            // here the manager's only CSV is Names.
            PartScene.Add<LocalizationManager>(Make("Localization"), "CSVList", new List<TextAsset> { new TextAsset(Names) });
            PartScene.Add<BlackScreen>(Make("BlackScreen"), "blackScreen", Make("Black").AddComponent<CanvasGroup>());
            var screen = new ChapterScreen { Looks = new[] { Make("Cleared"), Make("Current"), Make("Locked") } };
            // Each OnOffGameObject targets its own object, so the selected look shows as that
            // object's activeSelf.
            var looks = screen.Looks.Select(go => (OnOffBase)PartScene.Add<OnOffGameObject>(go, "targets", new List<GameObject> { go })).ToArray();
            var warn = Make("Warn");
            warn.AddComponent<TextMeshProUGUI>();
            PartScene.Add<StageUI>(Make("StageUI"), "nameText", screen.Name = Make("Name").AddComponent<TextMeshProUGUI>(),
                "infoText", screen.Info = Make("Info").AddComponent<TextMeshProUGUI>(), "selectText", screen.Select = Make("Select").AddComponent<TextMeshProUGUI>(),
                "warnText", PartScene.Add<LocalizedText>(warn), "onOffGroup", PartScene.Add<ABCOnOffGroup>(Make("Looks"), "a", looks[0], "b", looks[1], "c", looks[2]));
            var animation = PartScene.Add<StageClearAnimation>(Make("ClearAnimation"), "playableDirector", Make("Director").AddComponent<UnityEngine.Playables.PlayableDirector>(),
                "stageClearAsset", StandInPlayables.CreateAsset("StageClear", 2), "chapterRevealAsset", StandInPlayables.CreateAsset("ChapterReveal", 3));
            screen.Next = Make("Next");
            screen.Previous = Make("Previous");
            // Next raises OnMoveNextStage and Previous raises OnMovePreviousStage, each through a
            // TriggerEventButton placed beside a Button.
            foreach (var (button, name) in new[] { (screen.Next, EventName.OnMoveNextStage), (screen.Previous, EventName.OnMovePreviousStage) })
            {
                button.AddComponent<Button>();
                PartScene.Add<TriggerEventButton>(button, "eventName", name);
            }
            // The array position becomes the chapter number, so music[0] belongs to chapter 0.
            var pairs = chapterMusic.Select((bgm, chapter) => new ChapterController.BGMPair { chapter = chapter, bgm = bgm }).ToList();
            PartScene.Add<ChapterController>(Make("Chapter"), "clearAnimation", animation, "bgmPairs", pairs);
            root.SetActive(true);
            // In the first of these frames, Start runs ahead of Update, so the caller can assert
            // on settled texts.
            Engine.Frames(2);
            return screen;
        }

        private static StageDataSO Stage(AntiqueType antique, bool hidden = false)
        {
            var data = ScriptableObject.CreateInstance<AntiqueData>();
            data.antiqueName = antique;
            // With writes the hidden argument into the stage's "hidden" field.
            var stage = ScriptableObject.CreateInstance<StageDataSO>().With("hidden", hidden);
            stage.antiqueData = data;
            return stage;
        }

        [Fact]
        public void ChapterScreen_ShowsStages_MovesBetweenThem_PlaysMusic_AndGoesBack()
        {
            Host.Boot();
            BuildSettings.Scenes = new List<string> { "StartScene", "ChapterScene" };
            // A save with the first antique just cleared: its clear animation has not played yet.
            File.WriteAllText(Path.Combine(Application.persistentDataPath, "SaveData.json"), "{\"stageResults\":[{\"antique\":0,\"progress\":100,\"state\":2}]}");
            var stages = new[] { Stage(AntiqueType.Camera), Stage(AntiqueType.MusicBox), Stage(AntiqueType.Telephone), Stage(AntiqueType.Typewriter, true) };
            var gameData = ScriptableObject.CreateInstance<GameDataSO>();
            // Chapter 1 is added ahead of chapter 0, yet stages[0] is shown first.
            gameData.stageDict = new Dictionary<ChapterData, List<StageDataSO>>
            {
                { new ChapterData(1), new List<StageDataSO> { stages[2], stages[3] } },
                { new ChapterData(0), new List<StageDataSO> { stages[0], stages[1] } }
            };
            new GameObject("GameManager").AddComponent<GameManager>().With("gameData", gameData);
            MonoSingleton<GameManager>.Instance.Init();
            PartScene.Audio();
            var music = new[] { PartScene.Sound("Chapter0", 60), PartScene.Sound("Chapter1", 60) };
            var changes = new List<Vector2Int>();
            Action<Vector2Int> onChange = changes.Add;
            EventManager<Vector2Int>.StartListening(EventName.OnChangeStage, onChange);
            int clearAnimations = 0;
            Action onClearAnimation = () => clearAnimations++;
            EventManager.StartListening(EventName.OnStageClearAnimStart, onClearAnimation);

            var screen = Load(music);
            // The cleared first antique in the save makes the clear animation start once on this
            // first load.
            Assert.Equal(1, clearAnimations);
            Assert.Equal("1. Camera", screen.Name.text);
            Assert.Equal("It remembers", screen.Info.text);
            Assert.Equal("Select", screen.Select.text);
            Assert.True(screen.Looks[0].activeSelf);
            Assert.Same(stages[0], GameManager.Instance.CurStage);
            Assert.Contains(UnityEngine.Object.FindObjectsOfType<AudioPlayer>(), p => p.Event == music[0]);

            Host.Click(screen.Next);
            Assert.Equal("2. Music Box", screen.Name.text);
            Assert.Equal("chapter_curlInfoMessage", screen.Info.text);
            Assert.True(screen.Looks[1].activeSelf);
            Assert.False(screen.Looks[0].activeSelf);
            Host.Click(screen.Next);
            // Telephone is not yet open, so its name shows as ??? with the locked look on.
            Assert.Equal("3. ???", screen.Name.text);
            Assert.True(screen.Looks[2].activeSelf);
            // This Next adds no change, the only later stage being the hidden Typewriter; Previous
            // then goes back to Music Box.
            Host.Click(screen.Next);
            Host.Click(screen.Previous);
            Assert.Equal("2. Music Box", screen.Name.text);
            Assert.Same(stages[1], GameManager.Instance.CurStage);
            // One change on load and one per moving click, which match (stage before, stage
            // after): (0,0), (0,1), (1,2), (2,1).
            Assert.Equal(new[] { new Vector2Int(0, 0), new Vector2Int(0, 1), new Vector2Int(1, 2), new Vector2Int(2, 1) }, changes);

            // Backspace is held for one frame. RunSeconds(1.2f) then runs ceil(1.2 × 60 − 0.0001)
            // = 72 frames, within which the change to StartScene has completed.
            Keyboard.current.Press(Key.Backspace);
            Engine.Frame();
            Keyboard.current.Release(Key.Backspace);
            Engine.RunSeconds(1.2f);
            Assert.Equal("StartScene", SceneManager.GetActiveScene().name);

            // Coming back opens the stage last shown; the clear animation does not play again.
            screen = Load(music);
            Assert.Equal("2. Music Box", screen.Name.text);
            Assert.Equal(1, clearAnimations);

            // Both listeners are registered through static EventManager calls, so they are removed
            // before the test ends.
            EventManager<Vector2Int>.StopListening(EventName.OnChangeStage, onChange);
            EventManager.StopListening(EventName.OnStageClearAnimStart, onClearAnimation);
            Assert.Empty(Host.Problems);
        }
    }
}
