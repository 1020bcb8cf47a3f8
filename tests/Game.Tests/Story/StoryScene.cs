/*
 * Builds the objects a loaded story scene holds: a localization manager over two CSV tables, an
 * audio manager with its mixer, the dialogue canvas with its runner, views, characters and
 * dialogue box, a black screen, game data, the game and diary managers, and a diary prefab. Most
 * pieces come from Woken. Woken adds a component to an inactive object, lets the caller fill its
 * fields, then activates the object, so Awake sees the fields filled. Dialogue wires its
 * components to one shared DialogueCommandController and one line text. It also needs a mixer with
 * a Letter snapshot, like the one Audio makes. Managers calls Init on the game and diary
 * singletons right after adding them.
 */
using System.Collections.Generic;
using Localization;
using TMPro;
using Febucci.UI;
using UnityEngine;
using UnityEngine.Audio;
using UnityEngine.Events;
using UnityEngine.UI;
using UnityStandIn;

namespace Game.Tests.Story
{
    /// <summary>
    /// What the story scenes hold: the localization manager with the shipped tables, texts, and
    /// components whose serialized fields are set before they wake, as a loaded scene has them.
    /// </summary>
    public static class StoryScene
    {
        /// <summary>
        /// This one list is handed to the localization manager as its languages, so tests see the
        /// same three entries in the same order, Korean first.
        /// </summary>
        public static readonly List<LanguageType> Languages = new List<LanguageType> { LanguageType.KoKR, LanguageType.EnUS, LanguageType.JaJP };

        /// <summary>
        /// Loads the Narrative and UIElement tables from Resources and gives them, with Languages,
        /// to a woken LocalizationManager, so both are in place when its Awake runs.
        /// </summary>
        public static LocalizationManager Localization()
        {
            var tables = new List<TextAsset>
            {
                Resources.Load<TextAsset>("Localization/Narrative"),
                Resources.Load<TextAsset>("Localization/UIElement")
            };
            return Woken<LocalizationManager>("Localization", m => m.With("CSVList", tables).With("language", Languages));
        }

        /// <summary>
        /// A component on a new object, its fields set by setup before Awake runs.
        /// </summary>
        public static T Woken<T>(string name, System.Action<T> setup, Transform parent = null) where T : Component
        {
            var go = new GameObject(name);
            // With the object inactive, AddComponent does not run Awake. Awake waits until the
            // object is reactivated below, after setup.
            go.SetActive(false);
            // The parent is set before activation. Under an inactive parent, such as the dialogue
            // canvas, the object stays inactive in the hierarchy after SetActive(true), so its
            // Awake waits until the parent is shown.
            if (parent != null)
                go.transform.SetParent(parent);
            var component = go.AddComponent<T>();
            // setup runs while the component is asleep. Anything it adds to the same object also
            // waits for the activation.
            setup(component);
            go.SetActive(true);
            return component;
        }

        /// <summary>
        /// A bare TextMeshProUGUI on a new active object. Unlike Woken, no fields are set before it
        /// wakes.
        /// </summary>
        public static TMP_Text Text(string name, Transform parent = null)
        {
            var text = new GameObject(name).AddComponent<TextMeshProUGUI>();
            if (parent != null)
                text.transform.SetParent(parent);
            return text;
        }

        public static CanvasGroup Group(string name)
        {
            return new GameObject(name).AddComponent<CanvasGroup>();
        }

        public static UnityEvent Event()
        {
            return new UnityEvent();
        }

        /// <summary>
        /// The sprite covers the whole of a new 4 x 4 texture. Its name lets tests tell sprites
        /// apart.
        /// </summary>
        public static Sprite Sprite(string name)
        {
            var sprite = UnityEngine.Sprite.Create(new Texture2D(4, 4), new Rect(0, 0, 4, 4), Vector2.zero);
            sprite.name = name;
            return sprite;
        }

        /// <summary>
        /// Makes a mixer with one Master group and the snapshots Default and Letter, wakes an
        /// AudioManager holding it, and calls Init through the singleton. Dialogue later looks up
        /// the Letter snapshot by name.
        /// </summary>
        public static AudioMixer Audio()
        {
            var mixer = StandInAudio.CreateMixer("Master", new[] { "Master" }, new[] { "Default", "Letter" });
            Woken<AudioManager>("Audio", a => a.With("masterMixer", mixer));
            // Init runs after the manager has woken with its mixer already set.
            SerializedMonoSingleton<AudioManager>.Instance.Init();
            return mixer;
        }

        /// <summary>
        /// The dialogue canvas of a scene: the manager and runner, the line view with its
        /// typewriter, the characters Aunt and Me with their name cards, the box and the BGM effect.
        /// </summary>
        public sealed class DialogueUI
        {
            /// <summary>
            /// Starts inactive, so everything parented under it wakes only when the canvas is
            /// shown.
            /// </summary>
            public CanvasGroup Canvas;
            public TMP_Text Line;
            /// <summary>
            /// Aunt stands on the left place and Me on the right. Both have Smile as their only
            /// emotion.
            /// </summary>
            public DialogueCharacter Aunt, Me;
            /// <summary>
            /// The left character place. The right place is made for the CharacterController but
            /// kept only there.
            /// </summary>
            public Transform Left;
            /// <summary>
            /// The right card is made as well, but only the CharacterController holds it.
            /// </summary>
            public NameCard LeftCard;
            public Image Box;
            /// <summary>
            /// LetterBox is the sprite of the single Letter dialogue box.
            /// </summary>
            public Sprite Smile, LetterBox;
        }

        /// <summary>
        /// Each component that takes a command controller gets the same one. The LineView and
        /// DialogueBox both work on the one Line object.
        /// </summary>
        public static DialogueUI Dialogue(AudioMixer mixer)
        {
            var ui = new DialogueUI { Smile = Sprite("Smile"), LetterBox = Sprite("LetterBox") };
            // Shared by five components: the runner, the manager, the character controller (as its
            // runner), the dialogue box and the BGM effect.
            var commands = new GameObject("Commands").AddComponent<DialogueCommandController>();
            // The canvas is off, as DialogueManager.Awake leaves it, so what it holds wakes when a
            // dialogue shows it.
            ui.Canvas = Group("DialogueCanvas");
            ui.Canvas.gameObject.SetActive(false);
            var canvas = ui.Canvas.transform;
            // The line object carries the text, a TextAnimatorPlayer and a LocalizedText with
            // HasKey false. LineView reads its text and animator, and DialogueBox takes its
            // LocalizedText.
            var line = new GameObject("Line");
            line.transform.SetParent(canvas);
            ui.Line = line.AddComponent<TextMeshProUGUI>();
            line.AddComponent<TextAnimatorPlayer>();
            line.AddComponent<LocalizedText>().HasKey = false;
            // Parented under the inactive canvas, so LineView wakes only when a dialogue shows the
            // canvas. By then typeWriteEffect and both line events are in place.
            var lineView = Woken<LineView>("LineView", v => v.With("dialogueText", ui.Line).With("typeWriteEffect", true)
                .With("textAnimator", ui.Line.GetComponent<TextAnimatorPlayer>()).With("onStartLine", Event()).With("onCompleteLine", Event()), canvas);
            // NextArea needs no fields, but it still wakes with the canvas.
            Woken<DialogueNextArea>("NextArea", a => { }, canvas);

            // The runner and the manager share one object. It is kept inactive until both are
            // added and filled, so neither wakes while the other's fields are missing.
            var go = new GameObject("Dialogue");
            go.SetActive(false);
            var runner = go.AddComponent<DialogueRunner>().With("lineView", lineView).With("commandCtrl", commands);
            go.AddComponent<DialogueManager>().With("cmdCtrl", commands).With("dialogueCanvas", ui.Canvas)
                .With("blockCanvas", new GameObject("Block"))
                ;
            go.SetActive(true);

            // Left and Right are plain children of the canvas that serve as the character places.
            ui.Left = Child(ui.Canvas.gameObject, "Left").transform;
            ui.Aunt = Character("Aunt", CharacterPos.Left, ui.Smile, canvas);
            ui.Me = Character("Me", CharacterPos.Right, ui.Smile, canvas);
            ui.LeftCard = Card("LeftCard", canvas);
            var next = Woken<DialogueNextButton>("Next", b => b.With("visual", new GameObject("Visual")).With("visualImage", new GameObject("NextImage").AddComponent<Image>()), canvas);
            // CharacterController sits at the scene root, so it wakes at once. The characters,
            // places, cards and next button it holds are already made, though those under the
            // canvas have not woken yet.
            Woken<CharacterController>("Characters", c => c.With("runner", commands).With("characterList", new List<DialogueCharacter> { ui.Aunt, ui.Me })
                .With("lPlace", ui.Left).With("rPlace", Child(ui.Canvas.gameObject, "Right").transform).With("nameCard_l", ui.LeftCard).With("nameCard_r", Card("RightCard", canvas)).With("nextButton", next));

            ui.Box = Woken<Image>("Box", i => { }, canvas);
            var fonts = ScriptableObject.CreateInstance<LocalizationFontInfo>();
            // Boxing the default data lets With fill it as an object, and the cast returns the
            // filled value. The pair's name, Letter, matches the mixer snapshot's name.
            var letter = new DialogueBox.DialogueBoxPair { name = "Letter", data = (DialogueBox.DialogueBoxData)((object)default(DialogueBox.DialogueBoxData)).With("sprite", ui.LetterBox).With("fontInfo", fonts) };
            Woken<DialogueBox>("DialogueBox", b => b.With("commandCtrl", commands).With("dialogueRunner", runner).With("image", ui.Box)
                .With("dialogueLine", line.GetComponent<LocalizedText>()).With("dialogueBoxes", new List<DialogueBox.DialogueBoxPair> { letter }), canvas);
            // FindSnapshot gives null if the mixer has no snapshot named Letter.
            var snapshot = new DialogueBGMEffect.SnapshotGroup { snapshot = mixer.FindSnapshot("Letter") };
            // At the root, the BGM effect wakes straight away with the shared controller.
            Woken<DialogueBGMEffect>("BGMEffect", b => b.With("commandCtrl", commands).With("snapshotGroups", new[] { snapshot }));
            return ui;
        }

        /// <summary>
        /// Each character gets a RectTransform and an Image on its own object, plus one Smile
        /// emotion. It sits under the canvas, so it wakes when the canvas is shown.
        /// </summary>
        private static DialogueCharacter Character(string name, CharacterPos pos, Sprite smile, Transform canvas)
        {
            return Woken<DialogueCharacter>(name, c => c.With("name", name).With("position", pos).With("image", c.gameObject.AddComponent<RectTransform>().gameObject.AddComponent<Image>())
                .With("emotionList", new List<DialogueCharacter.EmotionSprite> { new DialogueCharacter.EmotionSprite { emotion = EmotionType.Smile, sprite = smile } }), canvas);
        }

        /// <summary>
        /// The card's Image, CanvasGroup and child text with a LocalizedText are all added in
        /// setup, so they exist before the card wakes.
        /// </summary>
        private static NameCard Card(string name, Transform canvas)
        {
            return Woken<NameCard>(name, c =>
            {
                var text = Text(name + "Text", c.transform);
                c.With("nameCard", c.gameObject.AddComponent<Image>()).With("nameText", text).With("localized", text.gameObject.AddComponent<LocalizedText>())
                    .With("canvasGroup", c.gameObject.AddComponent<CanvasGroup>());
            }, canvas);
        }

        /// <summary>
        /// A plain child. It is itself active but follows its parent's activity in the hierarchy.
        /// </summary>
        private static GameObject Child(GameObject parent, string name)
        {
            var child = new GameObject(name);
            child.transform.SetParent(parent.transform);
            return child;
        }

        /// <summary>
        /// Enum.GetNames lists every SceneType member in the order of their values.
        /// </summary>
        public static readonly List<string> Scenes = new List<string>(System.Enum.GetNames(typeof(SceneType)));

        /// <summary>
        /// The black group is a separate root object. The BlackScreen wakes already holding it.
        /// </summary>
        public static BlackScreen BlackScreen()
        {
            var group = Group("Black");
            return Woken<BlackScreen>("BlackScreen", b => b.With("blackScreen", group));
        }

        /// <summary>
        /// The game data: stage i holds antiques[i] and is the only stage of chapter i + 1.
        /// </summary>
        public static GameDataSO GameData(params AntiqueType[] antiques)
        {
            var chapters = new Dictionary<ChapterData, List<StageDataSO>>();
            // Example: GameData(A, B) gives chapter 1 with one stage named A and chapter 2 with
            // one stage named B. With no antiques, the dictionary is empty.
            for (int i = 0; i < antiques.Length; i++)
            {
                var antique = ScriptableObject.CreateInstance<AntiqueData>();
                antique.antiqueName = antiques[i];
                var stage = ScriptableObject.CreateInstance<StageDataSO>();
                stage.name = antiques[i].ToString();
                stage.antiqueData = antique;
                chapters[new ChapterData(i + 1)] = new List<StageDataSO> { stage };
            }
            var data = ScriptableObject.CreateInstance<GameDataSO>();
            data.stageDict = chapters;
            return data;
        }

        /// <summary>
        /// The managers StartWithIt sets up in the first scene.
        /// </summary>
        public static void Managers(GameDataSO data, params Diary[] diaries)
        {
            // Unlike Woken, this object is active, so Awake has already run when gameData is set.
            // Init then runs with the data in place.
            new GameObject("GameManager").AddComponent<GameManager>().With("gameData", data);
            MonoSingleton<GameManager>.Instance.Init();
            // The diaries are copied into a new list inside a fresh DiaryDatas. The DiaryManager
            // on the next line takes it before its Init runs.
            var datas = ScriptableObject.CreateInstance<DiaryDatas>().With("antiqueDiaries", new List<Diary>(diaries));
            new GameObject("DiaryManager").AddComponent<DiaryManager>().With("diaryDatas", datas);
            MonoSingleton<DiaryManager>.Instance.Init();
        }

        /// <summary>
        /// A diary prefab: its pages, each with an animated page and a localized text, and the
        /// complete button that moves itself onto the last page.
        /// </summary>
        public static Diary DiaryPrefab(string key, int pageCount)
        {
            var prefab = Engine.CreatePrefab(key);
            var root = Child(prefab, "Root").AddComponent<Canvas>();
            // One controller with half-second LeftIn and LeftOut clips, shared by every page's
            // animator.
            var controller = StandInAnimation.CreateController("Page", StandInAnimation.CreateClip("LeftIn", 0.5f), StandInAnimation.CreateClip("LeftOut", 0.5f));
            var pages = new List<Page>();
            // Example: pageCount 3 gives three children all named Page, each with a Text child
            // holding a text and a LocalizedText.
            for (int i = 0; i < pageCount; i++)
            {
                var page = Child(prefab, "Page").AddComponent<Page>();
                var animator = page.gameObject.AddComponent<Animator>();
                animator.runtimeAnimatorController = controller;
                var text = Child(page.gameObject, "Text");
                text.AddComponent<TextMeshProUGUI>();
                page.With("animator", animator).With("texts", new[] { text.AddComponent<LocalizedText>() }).With("elementRoot", page.transform);
                pages.Add(page);
            }
            // Diary gets the Root canvas, the pages in creation order, and its key. DiaryPlayer
            // then points at it.
            var diary = prefab.AddComponent<Diary>().With("root", root).With("pages", pages).With("key", key);
            prefab.AddComponent<DiaryPlayer>().With("diary", diary);

            var button = Child(prefab, "CompleteButton");
            // The button object holds its LocalizedText, its text and a Button. The raycast Image
            // sits on a separate Raycast child of the prefab.
            button.AddComponent<DiaryCompleteButton>().With("localizedText", button.AddComponent<LocalizedText>())
                .With("text", button.AddComponent<TextMeshProUGUI>()).With("raycastImage", Child(prefab, "Raycast").AddComponent<Image>())
                .With("selectable", button.AddComponent<Button>());
            return diary;
        }
    }
}
