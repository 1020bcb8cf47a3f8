using System;
using System.Collections.Generic;
using POP.Sound;
using UnityEngine;
using UnityEngine.EventSystems;
using UnityEngine.InputSystem;
using UnityEngine.InputSystem.LowLevel;
using UnityStandIn;

namespace Game.Tests.Parts
{
    /// <summary>
    /// The small part of a cleaning scene the antique parts need: the main camera, the event
    /// system, the dialogue manager, the cursor controller and the part detector. Objects made
    /// with Object are held under an inactive root until Start, so their serialized fields are
    /// set before Awake, as a scene load would.
    /// </summary>
    public sealed class PartScene
    {
        public readonly Camera Camera;
        public readonly Texture2D GrabCursor = new Texture2D(8, 8);
        private readonly GameObject root;

        public PartScene(Vector3 cameraPosition, Vector3 cameraEuler)
        {
            Host.Boot();
            var cam = new GameObject("Main Camera") { tag = "MainCamera" };
            cam.transform.position = cameraPosition;
            cam.transform.rotation = Quaternion.Euler(cameraEuler);
            Camera = cam.AddComponent<Camera>();
            new GameObject("EventSystem").AddComponent<EventSystem>();
            root = new GameObject("Scene");
            root.SetActive(false);

            var dialogue = Object("DialogueManager");
            Add<DialogueRunner>(dialogue);
            Add<DialogueManager>(dialogue, "autoStart", false,
                "dialogueCanvas", Object("DialogueCanvas").AddComponent<CanvasGroup>(), "blockCanvas", Object("BlockCanvas"));
            var grab = new CursorController.CursorData().With("cursorType", CursorType.Grab).With("cursorTexture", GrabCursor);
            Add<CursorController>(Object("Cursor"), "cursorDatas", new List<CursorController.CursorData> { grab });
            Add<AntiquePartDetector>(Object("PartDetector"), "layer", (LayerMask)LayerMask.GetMask("Antique"));
        }

        public GameObject Object(string name, Vector3 position = default, Transform parent = null)
        {
            var go = new GameObject(name);
            go.transform.SetParent(parent ? parent : root.transform, false);
            go.transform.localPosition = position;
            return go;
        }

        /// <summary>
        /// A clickable part: a box collider on the Antique layer with an AntiquePart.
        /// </summary>
        public AntiquePart Part(string name, Vector3 position, Vector3 size, Transform parent = null)
        {
            var go = Object(name, position, parent);
            go.layer = LayerMask.NameToLayer("Antique");
            go.AddComponent<BoxCollider>().size = size;
            return Add<AntiquePart>(go);
        }

        /// <summary>
        /// Adds a component and sets the given name/value pairs of its serialized fields.
        /// </summary>
        public static T Add<T>(GameObject go, params object[] fields) where T : Component
        {
            T component = go.AddComponent<T>();
            for (int i = 0; i < fields.Length; i += 2)
            {
                component.With((string)fields[i], fields[i + 1]);
            }
            return component;
        }

        public static Animation Clips(GameObject go, params (string name, float length)[] clips)
        {
            var animation = go.AddComponent<Animation>();
            foreach (var (name, length) in clips)
                StandInAnimation.AddClip(animation, StandInAnimation.CreateClip(name, length));
            return animation;
        }

        /// <summary>
        /// The boot scene's AudioManager with its mixer, set up as StartWithIt does.
        /// </summary>
        public static UnityEngine.Audio.AudioMixer Audio()
        {
            var mixer = StandInAudio.CreateMixer("Master", new[] { "Master" }, new[] { "Default" });
            new GameObject("AudioManager").AddComponent<AudioManager>().With("masterMixer", mixer).Init();
            return mixer;
        }

        public static AudioEvent Sound(string name, float length)
        {
            var sound = ScriptableObject.CreateInstance<AudioEvent>();
            sound.Elements.Add(new AudioElement().With("clip", StandInAudio.CreateClip(name, length)));
            return sound;
        }

        public void Start()
        {
            root.SetActive(true);
            Engine.Frames(2);
        }

        public Vector2 Screen(Vector3 world) => Camera.WorldToScreenPoint(world);

        public void MoveTo(Vector3 world)
        {
            Mouse.current.MoveTo(Screen(world));
            Engine.Frame();
        }

        public void Press(bool down)
        {
            if (down) Mouse.current.Press(MouseButton.Left);
            else Mouse.current.Release(MouseButton.Left);
            Engine.Frame();
        }

        public void Click(Vector3 world)
        {
            MoveTo(world);
            Engine.Frame();
            Press(true);
            Press(false);
        }
    }
}
