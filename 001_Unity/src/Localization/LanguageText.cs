using System.Collections.Generic;
using UnityEngine;
#if UNITY_EDITOR
using UnityEditor;
using Febucci.UI;
#endif

namespace Localization
{
    public struct LanguageText
    {
        public string Key;
        public List<string> localizedTexts;

        public static LanguageText By(string key, List<string> textList)
        {
            return new LanguageText
            {
                Key = key,
                localizedTexts = textList
            };
        }

        public string GetTextWithLang(LanguageType language)
        {
            if (language == LanguageType.KoKR) // Key is Korean Text
                return Key;

            var index = ((int)language);

            return localizedTexts.Count <= index - 1 ? "" : localizedTexts[index - 1];
        }
    }
}
