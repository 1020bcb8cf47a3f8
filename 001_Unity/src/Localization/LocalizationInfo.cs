/*
 * Picks a TextMeshPro font asset for a language from a serialized list of per-language entries,
 * and falls back to a default font when no usable entry exists. A static editor-side holder keeps
 * localization keys and, once Init runs, two text-file paths under Assets/Data/Localization.
 */
using System.Collections;
using System.Collections.Generic;
using UnityEngine;
using TMPro;

namespace Localization
{
    [CreateAssetMenu(fileName = "FontPreset", menuName = "Localization/Font Preset")]
    public class LocalizationFontInfo : ScriptableObject
    {
        [SerializeField] List<LocalizationFont> list;
        [SerializeField] TMP_FontAsset defaultValue;

        /// <summary>
        /// Uses LocalizationManager's current language, so the manager instance must exist before
        /// this overload is called.
        /// </summary>
        public TMP_FontAsset GetFont()
        {
            var lang = LocalizationManager.Instance.CurrentLanguage;
            return GetFont(lang);
        }
        /// <summary>
        /// The default font is returned in two cases: no entry matches the language, or the first
        /// matching entry has a null Font. With duplicate entries for one language, only the first
        /// in list order is used.
        /// </summary>
        public TMP_FontAsset GetFont(LanguageType language)
        {
            var localization = LocalizationManager.Instance;
            if (!list.Exists(e => e.Language == language))
                return defaultValue;

            var font = list.Find(e => e.Language == language);
            return font.Font == null ? defaultValue : font.Font;

        }
    }

    public static class EditorLocalizationInfo
    {
        public static IEnumerable<string> LocalizationKeys;
        static string[] FileStringPaths;

        static void InitStatic() { Init(); }
        public static void Init()
        {
            FileStringPaths = new string[]
            {
                "Assets/Data/Localization/Narrative.txt",
                "Assets/Data/Localization/UIElement.txt",
            };
        }

    }
}
