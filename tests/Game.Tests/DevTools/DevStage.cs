using System;
using System.Collections.Generic;
using System.Reflection;
using UnityEngine;
using UnityStandIn;

namespace Game.Tests.DevTools
{
    /// <summary>
    /// The small cleaning stage the developer tools run in: a main camera looking at a one-unit
    /// quad antique that AntiqueGenerator spawns, with white dirt and smudge masks, the
    /// ComputeShaderController with its brush cursor, and PerfectionCheck.
    /// </summary>
    internal sealed class DevStage
    {
        public const int Resolution = 8;

        public AntiqueData Data;
        public AntiqueBase Spawned;
        public AntiqueMesh Mesh;
        public ComputeShaderController Controller;

        public static DevStage Build()
        {
            var stage = new DevStage();
            var camera = new GameObject("Main Camera") { tag = "MainCamera" }.AddComponent<Camera>();
            // AntiqueGenerator puts the antique 12 units out along the camera's direction: 2 in front.
            camera.transform.position = new Vector3(0f, 0f, -14f);

            var cursor = Host.Add<BrushCursor>("Brush Cursor").With("cursorVisual", new GameObject("Cursor Visual"));
            stage.Controller = Host.Add<ComputeShaderController>("Compute Shader Controller").With("brushCursor", cursor);

            stage.Data = ScriptableObject.CreateInstance<AntiqueData>();
            stage.Data.antiqueName = AntiqueType.Telephone;
            stage.Data.antiquePrefab = Antique(Engine.CreatePrefab("Telephone"));
            stage.Data.With("completionCurve", AnimationCurve.Linear(0f, 0f, 1f, 1f));
            Inactive<AntiqueGenerator>("Antique Generator").With("firstAntique", stage.Data).gameObject.SetActive(true);
            stage.Spawned = GameManager.Instance.CurrentAntique;
            stage.Mesh = stage.Spawned.AntiqueMeshes[0];
            // The controller's Start sets up the mesh's masks from its initial textures.
            Engine.Frame();

            var check = Host.Add<PerfectionCheck>("Perfection Check");
            check.perfectionGroup = new Dictionary<PerfectionType, PerfectionGroup>
            {
                { PerfectionType.Dirt, new PerfectionGroup { rate = 1 } },
                { PerfectionType.Barnacle, new PerfectionGroup { rate = 1 } }
            };
            return stage;
        }

        /// <summary>
        /// Runs a component's context-menu item, as the editor's inspector does.
        /// </summary>
        public static void Menu(Component component, string item)
        {
            foreach (var method in component.GetType().GetMethods(BindingFlags.Instance | BindingFlags.Public | BindingFlags.NonPublic))
            {
                if (method.GetCustomAttribute<ContextMenu>()?.menuItem == item)
                {
                    method.Invoke(component, null);
                    return;
                }
            }
            throw new MissingMethodException(component.GetType().Name, item);
        }

        /// <summary>
        /// A component on an inactive object, so its serialized fields can be set before Awake.
        /// </summary>
        public static T Inactive<T>(string name) where T : Component
        {
            var go = new GameObject(name);
            go.SetActive(false);
            return go.AddComponent<T>();
        }

        public static Texture2D Solid(Color color)
        {
            var tex = new Texture2D(Resolution, Resolution, TextureFormat.RGB24, false);
            var pixels = new Color[Resolution * Resolution];
            Array.Fill(pixels, color);
            tex.SetPixels(pixels);
            tex.Apply();
            return tex;
        }

        public static Color32[] Pixels(RenderTexture rt)
        {
            var tex = new Texture2D(rt.width, rt.height, TextureFormat.RGBA32, false);
            RenderTexture.active = rt;
            tex.ReadPixels(new Rect(0, 0, rt.width, rt.height), 0, 0);
            RenderTexture.active = null;
            return tex.GetPixels32();
        }

        /// <summary>
        /// Makes root an antique of one mesh, "Body", of one quad part with white dirt and smudge.
        /// </summary>
        public static AntiqueBase Antique(GameObject root)
        {
            var body = new GameObject("Body");
            body.transform.SetParent(root.transform);
            var part = new GameObject("Body Part") { layer = LayerMask.NameToLayer("Antique") };
            part.transform.SetParent(body.transform);
            part.AddComponent<MeshFilter>().sharedMesh = Quad();
            part.AddComponent<MeshRenderer>().sharedMaterial = new Material(Shader.Find("Antique"));
            part.AddComponent<MeshCollider>();
            var masks = new List<MaskTexPair>
            {
                new MaskTexPair { Key = CleaningTextureType.Dirt, Value = Solid(Color.white) },
                new MaskTexPair { Key = CleaningTextureType.Smudge, Value = Solid(Color.white) }
            };
            var mesh = body.AddComponent<AntiqueMesh>().With("parts", new List<AntiqueMesh_Part> { part.AddComponent<AntiqueMesh_Part>() })
                .With("texResolution", Resolution).With("initialMaskTex", masks);
            return root.AddComponent<AntiqueBase>().With("meshList", new List<AntiqueMesh> { mesh });
        }

        /// <summary>
        /// A one-unit square facing the camera (-z), its uvs over the whole texture.
        /// </summary>
        private static Mesh Quad()
        {
            var mesh = new Mesh
            {
                vertices = new[] { new Vector3(-0.5f, -0.5f), new Vector3(0.5f, -0.5f), new Vector3(-0.5f, 0.5f), new Vector3(0.5f, 0.5f) },
                uv = new[] { new Vector2(0f, 0f), new Vector2(1f, 0f), new Vector2(0f, 1f), new Vector2(1f, 1f) },
                triangles = new[] { 0, 2, 3, 0, 3, 1 },
                normals = new[] { Vector3.back, Vector3.back, Vector3.back, Vector3.back },
                tangents = new[] { new Vector4(1f, 0f, 0f, -1f), new Vector4(1f, 0f, 0f, -1f), new Vector4(1f, 0f, 0f, -1f), new Vector4(1f, 0f, 0f, -1f) }
            };
            return mesh;
        }
    }
}
