using System.Collections.Generic;
using Localization;
using TMPro;
using UnityEngine;
using UnityEngine.Events;

namespace Game.Tests.Story
{
    /// <summary>
    /// What the story scenes hold: the localization manager with the shipped tables, texts, and
    /// components whose serialized fields are set before they wake, as a loaded scene has them.
    /// </summary>
    public static class StoryScene
    {
        public static readonly List<LanguageType> Languages = new List<LanguageType> { LanguageType.KoKR, LanguageType.EnUS, LanguageType.JaJP };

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
            go.SetActive(false);
            if (parent != null)
                go.transform.SetParent(parent);
            var component = go.AddComponent<T>();
            setup(component);
            go.SetActive(true);
            return component;
        }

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
    }
}
