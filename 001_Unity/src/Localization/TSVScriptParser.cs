using System.Collections.Generic;
using UnityEngine;

namespace Localization
{
    /// <summary>
    /// Reads the translation tables: tab-separated rows under one header row, the Korean key in
    /// the first column and one column per language after it, in LanguageType order.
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
                    translations[key] = LanguageText.By(key, new List<string>(cells));
                }
            }

            return translations;
        }
    }
}
