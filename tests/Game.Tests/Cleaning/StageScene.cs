using System;
using System.Collections.Generic;
using UnityEngine;
using UnityEngine.EventSystems;
using UnityEngine.InputSystem;
using UnityEngine.InputSystem.LowLevel;
using UnityStandIn;

namespace Game.Tests.Cleaning
{
    /// <summary>
    /// The cleaning stage scene, as small as the jobs allow: a camera looking at a square antique
    /// whose one part is a mesh with a collider and 64x64 mask textures, the clean and tool managers
    /// and tools resting below it. Everything is built inactive under Root; Load wakes it as a scene
    /// load would. Stage 0 of the game data is the one the chapter screen picked.
    /// </summary>
    public sealed class StageScene
    {
        /// <summary>Side of the mask textures in pixels.</summary>
        public const int Res = 64;
        /// <summary>Side of the antique's square face in world units; its uvs span the masks.</summary>
        public const float Size = 4f;
        /// <summary>The dirty patch under the screen's centre, in mask pixels.</summary>
        public static readonly Rect Centre = new Rect(29, 29, 6, 6);
        /// <summary>Two more dirty patches, low left and high right of the centre, in mask pixels.</summary>
        public static readonly Rect Low = new Rect(8, 8, 6, 6), High = new Rect(50, 50, 6, 6);

        /// <summary>Parent of the scene's objects, inactive until Load.</summary>
        public readonly GameObject Root;
        /// <summary>The main camera, at (0, 0, -20) looking along +z.</summary>
        public readonly Camera Camera;
        /// <summary>The stage the chapter screen picked; its tool list is the stage's tools.</summary>
        public readonly StageDataSO Stage;
        /// <summary>The stage's antique; its prefab is spawned by the generator.</summary>
        public readonly AntiqueData Antique;
        /// <summary>Initial dirt (R) and, through Smudge, smudge: full over the whole face; Modifier: all flat (R), no water (B).</summary>
        public readonly Texture2D Dirt, Smudge, Modifier;
        /// <summary>Where cleaning counts (R and G of the clear mask): the Centre, Low and High patches.</summary>
        public readonly Texture2D ClearMask;
        /// <summary>The scene's paint controller (the CPU path, as SystemInfo has no compute shaders).</summary>
        public readonly ComputeShaderController Shader;
        /// <summary>The brush mark; the MovableTool that held tools follow is its child.</summary>
        public readonly BrushCursor Cursor;
        /// <summary>The tool controller, with the tool hotkeys (added by Load).</summary>
        public ToolController Controller;
        /// <summary>The tools added, by type.</summary>
        public readonly Dictionary<ToolType, ToolBase> Tool = new Dictionary<ToolType, ToolBase>();

        /// <summary>Boots the engine and builds the scene for a stage offering stageTools.</summary>
        public StageScene(params ToolType[] stageTools)
        {
            Host.Boot();
            Root = new GameObject("Scene");
            Root.SetActive(false);
            Stage = ScriptableObject.CreateInstance<StageDataSO>();
            Antique = ScriptableObject.CreateInstance<AntiqueData>();
            Dirt = Fill(Color.red);
            Smudge = Fill(Color.red);
            Modifier = Fill(Color.red);
            ClearMask = Fill(new Color(1f, 1f, 0f), Centre, Low, High);
            Camera = Add<Camera>("Main Camera", new Vector3(0f, 0f, -20f));
            Camera.tag = "MainCamera";
            Add<EventSystem>("EventSystem");

            Antique.antiquePrefab = BuildAntique();
            Antique.antiqueTargetRotation = Quaternion.identity;
            Antique.With("completionCurve", AnimationCurve.Linear(0f, 0f, 1f, 1f));
            Stage.antiqueData = Antique;
            Stage.toolTypes = stageTools;
            var game = ScriptableObject.CreateInstance<GameDataSO>();
            game.stageDict = new Dictionary<ChapterData, List<StageDataSO>> { { new ChapterData(0), new List<StageDataSO> { Stage } } };
            new GameObject("GameManager").AddComponent<GameManager>().With("gameData", game);

            GameObject cursor = Add<BrushCursor>("BrushCursor").gameObject;
            Cursor = cursor.GetComponent<BrushCursor>().With("cursorVisual", Child(cursor, "Mark"));
            Child(cursor, "Movable").AddComponent<MovableTool>();
            Shader = Add<ComputeShaderController>("ComputeShaderController").With("brushCursor", Cursor);
            Add<AntiqueGenerator>("AntiqueGenerator").With("objectHeight", 12f);
        }

        /// <summary>Adds a ToolBase of type resting at the given slot, as AddTool&lt;T&gt;.</summary>
        public ToolBase AddTool(ToolType type, int slot, params (Type state, ToolStateName number)[] states) => AddTool<ToolBase>(type, slot, states);

        /// <summary>
        /// Adds a tool of class T and type resting at the given slot below the antique: its visual, a box
        /// collider on the Tool layer where it rests (clicked to pick it up or put it back), the moving
        /// states every tool has and the given states (type, number), a given state taking the place of
        /// the moving state of its number.
        /// </summary>
        public T AddTool<T>(ToolType type, int slot, params (Type state, ToolStateName number)[] states) where T : ToolBase
        {
            var data = ScriptableObject.CreateInstance<ToolDataSO>();
            data.toolType = type;
            data.brushData = Brush(0.5f);
            T tool = Add<T>("Tool " + type, new Vector3(-3f + 1.5f * slot, -1.8f, -16f)).With("toolData", data);
            GameObject visual = Child(tool.gameObject, "Visual");
            visual.AddComponent<ToolVisual>();
            Child(visual, "Model").AddComponent<MeshRenderer>().sharedMaterial = new Material((UnityEngine.Shader)null);
            GameObject place = Child(tool.gameObject, "Place");
            place.layer = LayerMask.NameToLayer("Tool");
            place.AddComponent<BoxCollider>().size = Vector3.one * 0.5f;
            place.AddComponent<ToolMouseDetector>().With("toolBase", tool);
            Child(visual, "BarnacleDetector").AddComponent<BarnacleDetector>();
            var all = new List<(Type, ToolStateName)>
            {
                (typeof(UnSelectState), ToolStateName.Deactivate), (typeof(SelectAnimationState), ToolStateName.SelectAnimation),
                (typeof(MoveState), ToolStateName.Move), (typeof(SurfaceMoveState), ToolStateName.SurfaceMove),
                (typeof(DirectMoveState), ToolStateName.DirectMove), (typeof(DeselectAnimationState), ToolStateName.DeselectAnimation),
                (typeof(EndUseState), ToolStateName.EndUse)
            };
            all.RemoveAll(moving => Array.Exists(states, given => given.number == moving.Item2));
            all.AddRange(states);
            foreach (var (state, number) in all)
            {
                Child(tool.gameObject, state.Name).AddComponent(state).With("toolState", number);
            }
            tool.GetComponentInChildren<MoveState>(true)?.With("lerpValue", 30f);
            Tool[type] = tool;
            return tool;
        }

        /// <summary>The tool's state of type T.</summary>
        public T State<T>(ToolType type) where T : ToolState => Tool[type].GetComponentInChildren<T>(true);

        /// <summary>Adds the completion check (dirt only) that raises the completion events.</summary>
        public PerfectionCheck AddPerfectionCheck(bool autoSuccess)
        {
            var check = Add<PerfectionCheck>("PerfectionCheck").With("autoSuccess", autoSuccess);
            check.perfectionGroup = new Dictionary<PerfectionType, PerfectionGroup>
            {
                { PerfectionType.Dirt, new PerfectionGroup { rate = 1 } }, { PerfectionType.Barnacle, new PerfectionGroup { rate = 1 } }
            };
            foreach (string slow in new[] { "clearSlowAnim", "uiSlowAnim", "backAnim" })
            {
                check.With(slow, new PerfectionCheck.SlowPair().With("speed", 1f).With("duration", 0.1f));
            }
            return check;
        }

        /// <summary>Adds the tool controller and wakes the scene, then runs its first frames; the opening dialogue has ended.</summary>
        public void Load()
        {
            Controller = Add<ToolController>("ToolController");
            Controller.gameObject.AddComponent<ToolHotKey>();
            MonoSingleton<GameManager>.Instance.Init();
            MonoSingleton<UIManager>.Instance.Init();
            EventManager<int>.TriggerEvent(EventName.OnChangeStage, 0);
            Mouse.current.MoveTo(new Vector2(1900f, 1060f));
            Root.SetActive(true);
            Engine.Frames(3);
            EventManager.TriggerEvent(EventName.OnDialogueEnd);
        }

        /// <summary>The antique the generator spawned.</summary>
        public AntiqueBase Spawned => MonoSingleton<GameManager>.Instance.CurrentAntique;

        /// <summary>The spawned antique's mask pixel (x, y): dirt R, smudge G, wetness A.</summary>
        public Color32 Mask(int x, int y)
        {
            RenderTexture rt = Spawned.AntiqueMeshes[0].TargetRT;
            var read = new Texture2D(Res, Res, TextureFormat.RGBA32, false);
            RenderTexture.active = rt;
            read.ReadPixels(new Rect(0, 0, Res, Res), 0, 0);
            RenderTexture.active = null;
            return read.GetPixels32()[x + y * Res];
        }

        /// <summary>Where mask pixel (x, y) of the spawned antique is on the screen.</summary>
        public Vector2 ScreenOf(float x, float y)
        {
            Vector3 local = new Vector3((x + 0.5f) / Res - 0.5f, (y + 0.5f) / Res - 0.5f, 0f) * Size;
            return ScreenOf(Spawned.AntiqueMeshes[0].Parts[0].transform.TransformPoint(local));
        }

        /// <summary>Where the tool's resting place is on the screen.</summary>
        public Vector2 ScreenOf(ToolBase tool) => ScreenOf(tool.GetComponentInChildren<ToolMouseDetector>().transform.position);

        /// <summary>Where a world point is on the screen.</summary>
        public Vector2 ScreenOf(Vector3 world) => Camera.WorldToScreenPoint(world);

        /// <summary>Moves the mouse to a screen point and runs frames.</summary>
        public void MoveTo(Vector2 point, int frames = 20)
        {
            Mouse.current.MoveTo(point);
            Engine.Frames(frames);
        }

        /// <summary>A left click where the mouse is: press for a frame, then release.</summary>
        public void Click()
        {
            Mouse.current.Press(MouseButton.Left);
            Engine.Frame();
            Mouse.current.Release(MouseButton.Left);
            Engine.Frames(2);
        }

        /// <summary>Picks a resting tool by clicking it, then brings it over the screen point.</summary>
        public void Pick(ToolType type, Vector2 over)
        {
            MoveTo(ScreenOf(Tool[type]), 3);
            Click();
            MoveTo(over);
        }

        /// <summary>Holds Clean over a screen point for frames, jiggling the mouse a pixel each frame so the tool moves and calling each after every frame; then releases it unless hold.</summary>
        public void Scrub(Vector2 point, int frames, bool hold = false, Action each = null)
        {
            Mouse.current.MoveTo(point);
            Mouse.current.Press(MouseButton.Left);
            for (int i = 0; i < frames; i++)
            {
                Mouse.current.MoveTo(point + new Vector2(i % 2, 0f));
                Engine.Frame();
                each?.Invoke();
            }
            if (!hold)
            {
                Mouse.current.Release(MouseButton.Left);
                Engine.Frame();
            }
        }

        /// <summary>A brush of the given size (world units, sampled twice a mask pixel) that fully erases dirt and smudge and wets what it touches.</summary>
        public static BrushData Brush(float size)
        {
            return new BrushData
            {
                brushTexture = Fill(Mathf.Max(2, Mathf.CeilToInt(size * 2f * Res / Size)), Color.red), brushSize = size,
                brushFlatStrength = 1f, brushCreviceStrength = 1f, brushDirtLayerStrength = 1f, brushSmudgeLayerStrength = 1f, brushWetness = 0.5f
            };
        }

        /// <summary>A square RGB24 mask texture of colour inside the areas (everywhere when none are given), black elsewhere.</summary>
        public static Texture2D Fill(Color color, params Rect[] areas) => Fill(Res, color, areas);

        /// <summary>As Fill, of the given side.</summary>
        private static Texture2D Fill(int size, Color color, params Rect[] areas)
        {
            var texture = new Texture2D(size, size, TextureFormat.RGB24, false);
            var pixels = new Color[size * size];
            for (int i = 0; i < pixels.Length; i++)
            {
                bool inside = areas.Length == 0 || Array.Exists(areas, a => a.Contains(new Vector2(i % size + 0.5f, i / size + 0.5f)));
                pixels[i] = inside ? color : Color.black;
            }
            texture.SetPixels(pixels);
            texture.Apply();
            return texture;
        }

        /// <summary>The antique prefab: a root with AntiqueBase and AntiqueMesh, and one square part facing the camera.</summary>
        private AntiqueBase BuildAntique()
        {
            GameObject prefab = Engine.CreatePrefab("Antique");
            prefab.layer = LayerMask.NameToLayer("Antique");
            GameObject face = Child(prefab, "Face");
            face.layer = prefab.layer;
            float h = Size / 2f;
            var mesh = new Mesh
            {
                vertices = new[] { new Vector3(-h, -h, 0f), new Vector3(-h, h, 0f), new Vector3(h, h, 0f), new Vector3(h, -h, 0f) },
                uv = new[] { new Vector2(0f, 0f), new Vector2(0f, 1f), new Vector2(1f, 1f), new Vector2(1f, 0f) },
                triangles = new[] { 0, 1, 2, 0, 2, 3 }
            };
            face.AddComponent<MeshFilter>().sharedMesh = mesh;
            face.AddComponent<MeshRenderer>().sharedMaterial = new Material((UnityEngine.Shader)null);
            face.AddComponent<MeshCollider>().sharedMesh = mesh;
            var part = face.AddComponent<AntiqueMesh_Part>();
            var masks = new List<MaskTexPair>
            {
                new MaskTexPair { Key = CleaningTextureType.Dirt, Value = Dirt }, new MaskTexPair { Key = CleaningTextureType.Smudge, Value = Smudge },
                new MaskTexPair { Key = CleaningTextureType.ClearTex, Value = ClearMask }, new MaskTexPair { Key = CleaningTextureType.ModifierTex, Value = Modifier }
            };
            var antiqueMesh = prefab.AddComponent<AntiqueMesh>().With("parts", new List<AntiqueMesh_Part> { part }).With("texResolution", Res)
                .With("initialMaskTex", masks);
            return prefab.AddComponent<AntiqueBase>().With("meshList", new List<AntiqueMesh> { antiqueMesh });
        }

        /// <summary>Adds a component on a new object under the scene's root, at position.</summary>
        public T Add<T>(string name, Vector3 position = default) where T : Component
        {
            GameObject go = new GameObject(name);
            go.transform.SetParent(Root.transform);
            go.transform.position = position;
            return go.AddComponent<T>();
        }

        /// <summary>A new child object of parent.</summary>
        public static GameObject Child(GameObject parent, string name)
        {
            GameObject go = new GameObject(name);
            go.transform.SetParent(parent.transform, false);
            return go;
        }

    }
}
