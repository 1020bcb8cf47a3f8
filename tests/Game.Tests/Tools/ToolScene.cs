using System;
using System.Collections.Generic;
using UnityEngine;
using UnityEngine.EventSystems;
using UnityEngine.InputSystem;
using UnityEngine.InputSystem.LowLevel;
using UnityStandIn;

namespace Game.Tests.Tools
{
    /// <summary>
    /// The cleaning scene as far as the tools and the antique in hand need it: a camera at
    /// (0, 0, -20) looking along +z, the antique generator spawning a square antique (one 4x4 face
    /// at z = -12 on the Antique layer, dirt mask full) from a prefab the test may add to, the
    /// brush cursor and the paint controller. Built inactive under Root; Load wakes it as a scene
    /// load would and ends the opening dialogue.
    /// </summary>
    public sealed class ToolScene
    {
        public const int Res = 32;
        public const float Size = 4f;

        public readonly GameObject Root;
        public readonly Camera Camera;
        public readonly GameObject AntiquePrefab;
        public readonly ComputeShaderController Shader;

        public ToolScene()
        {
            Host.Boot();
            Root = new GameObject("Scene");
            Root.SetActive(false);
            Camera = Make<Camera>("Main Camera", null, new Vector3(0f, 0f, -20f));
            Camera.tag = "MainCamera";
            Make<EventSystem>("EventSystem");

            AntiquePrefab = Engine.CreatePrefab("Antique");
            AntiquePrefab.layer = LayerMask.NameToLayer("Antique");
            GameObject face = Child(AntiquePrefab, "Face");
            face.layer = AntiquePrefab.layer;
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
            var dirt = new Texture2D(Res, Res, TextureFormat.RGB24, false);
            dirt.SetPixels(Array.ConvertAll(new Color[Res * Res], _ => Color.red));
            dirt.Apply();
            var antiqueMesh = AntiquePrefab.AddComponent<AntiqueMesh>()
                .With("parts", new List<AntiqueMesh_Part> { face.AddComponent<AntiqueMesh_Part>() }).With("texResolution", Res)
                .With("initialMaskTex", new List<MaskTexPair> { new MaskTexPair { Key = CleaningTextureType.Dirt, Value = dirt } })
                ;
            var data = ScriptableObject.CreateInstance<AntiqueData>();
            data.antiquePrefab = AntiquePrefab.AddComponent<AntiqueBase>().With("meshList", new List<AntiqueMesh> { antiqueMesh });
            data.antiqueTargetRotation = Quaternion.identity;
            Make<AntiqueGenerator>("AntiqueGenerator").With("firstAntique", data);

            GameObject cursor = Make<BrushCursor>("BrushCursor").gameObject;
            cursor.GetComponent<BrushCursor>().With("cursorVisual", Child(cursor, "Mark"));
            Child(cursor, "Movable").AddComponent<MovableTool>();
            Shader = Make<ComputeShaderController>("ComputeShaderController").With("brushCursor", cursor.GetComponent<BrushCursor>());
        }

        /// <summary>The antique the generator spawned.</summary>
        public AntiqueBase Spawned => MonoSingleton<GameManager>.Instance.CurrentAntique;

        /// <summary>
        /// Adds the tool controller with its hotkeys and wakes the scene; the spawned antique gets
        /// its masks, the first frames run and the opening dialogue ends.
        /// </summary>
        public void Load()
        {
            Make<ToolController>("ToolController").gameObject.AddComponent<ToolHotKey>();
            Mouse.current.MoveTo(new Vector2(100f, 100f));
            Root.SetActive(true);
            Engine.Frames(3);
            EventManager.TriggerEvent(EventName.OnDialogueEnd);
        }

        /// <summary>
        /// A tool of class T and type, resting at (x, -3, -16): a visual with a clickable model on
        /// the Tool layer and a barnacle detector, and one child per state (class, number).
        /// </summary>
        public T AddTool<T>(ToolType type, float x, params (Type state, ToolStateName number)[] states) where T : ToolBase
        {
            var data = ScriptableObject.CreateInstance<ToolDataSO>();
            data.toolType = type;
            data.brushData = new BrushData { brushTexture = Texture2D.whiteTexture, brushSize = 0.5f, brushFlatStrength = 1f, brushDirtLayerStrength = 1f };
            T tool = Make<T>("Tool " + type, null, new Vector3(x, -3f, -16f)).With("toolData", data);
            GameObject visual = Child(tool.gameObject, "Visual");
            visual.AddComponent<ToolVisual>();
            GameObject model = Child(visual, "Model");
            model.layer = LayerMask.NameToLayer("Tool");
            model.AddComponent<BoxCollider>();
            model.AddComponent<ToolMouseDetector>().With("toolBase", tool);
            Child(visual, "BarnacleDetector").AddComponent<BarnacleDetector>();
            foreach (var (state, number) in states)
            {
                Child(tool.gameObject, state.Name).AddComponent(state).With("toolState", number);
            }
            return tool;
        }

        /// <summary>Picks a resting tool by clicking it, then moves the mouse to the screen point.</summary>
        public void Pick(ToolBase tool, Vector2 to)
        {
            Mouse.current.MoveTo(ScreenOf(tool.GetComponentInChildren<ToolMouseDetector>(true).transform.position));
            Engine.Frames(2);
            Mouse.current.Press(MouseButton.Left);
            Engine.Frame();
            Mouse.current.Release(MouseButton.Left);
            Engine.Frame();
            Mouse.current.MoveTo(to);
            Engine.Frames(20);
        }

        public Vector2 ScreenOf(Vector3 world) => Camera.WorldToScreenPoint(world);

        /// <summary>The dirt (R) of the spawned antique's mask pixel (x, y), 0 to 255.</summary>
        public byte Dirt(int x, int y)
        {
            var read = new Texture2D(Res, Res, TextureFormat.RGBA32, false);
            RenderTexture.active = Spawned.AntiqueMeshes[0].TargetRT;
            read.ReadPixels(new Rect(0, 0, Res, Res), 0, 0);
            RenderTexture.active = null;
            return read.GetPixels32()[x + y * Res].r;
        }

        /// <summary>A component T on a new object under parent (the scene's root by default).</summary>
        public T Make<T>(string name, Transform parent = null, Vector3 position = default) where T : Component
        {
            GameObject go = new GameObject(name);
            go.transform.SetParent(parent ? parent : Root.transform);
            go.transform.position = position;
            return go.AddComponent<T>();
        }

        public static GameObject Child(GameObject parent, string name)
        {
            GameObject go = new GameObject(name);
            go.transform.SetParent(parent.transform, false);
            return go;
        }
    }
}
