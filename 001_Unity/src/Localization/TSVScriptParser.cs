using System.Collections.Generic;
using UnityEngine;

namespace Localization
{
    /// <summary>
    /// Reads the translation tables: tab-separated rows under one header row, the key in the first
    /// column and one column per language after it, in LanguageType order from KoKR. The Korean
    /// text is the LanguageText's Key; its list holds the language columns, so a language's text
    /// is at (int)language - 1.
    /// </summary>
    public static class TSVScriptParser
    {
        public static SerializableDictionary<string, LanguageText> TranslationsFromCSV(List<TextAsset> assets)
        {
            var translations = new SerializableDictionary<string, LanguageText>();

            foreach (TextAsset asset in assets)
            {
                string[] rows = asset.text.Replace("\r", "").Split('\n');
                // The first row names the columns.
                for (int i = 1; i < rows.Length; i++)
                {
                    string[] cells = rows[i].Split('\t');
                    string key = cells[0].Trim();
                    if (string.IsNullOrEmpty(key))
                    {
                        continue;
                    }
                    var texts = new List<string>(cells);
                    texts.RemoveAt(0);
                    translations[key] = LanguageText.By(texts.Count > 0 ? texts[0] : "", texts);
                }
            }

            return translations;
        }
    }
}
