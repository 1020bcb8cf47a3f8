// Stand-in for UnityEngine.PlayerPrefs: preferences kept in memory and written to a file under Application.persistentDataPath on Save (and on quit).
using System;
using System.Collections.Generic;
using System.Globalization;
using System.IO;
using System.Text;

namespace UnityEngine
{
    /// <summary>
    /// This stub has no DeleteKey or DeleteAll, both of which Unity's PlayerPrefs provides, so a
    /// stored key can only be overwritten, never removed.
    /// </summary>
    public class PlayerPrefs
    {
        private const string FileName = "PlayerPrefs.txt";

        private static readonly Dictionary<string, object> values = new Dictionary<string, object>();
        private static bool loaded;

        private static string FilePath
        {
            get { return Path.Combine(Application.persistentDataPath, FileName); }
        }

        public static void SetInt(string key, int value)
        {
            Store()[key] = value;
        }

        public static void SetFloat(string key, float value)
        {
            Store()[key] = value;
        }

        public static void SetString(string key, string value)
        {
            Store()[key] = value ?? string.Empty;
        }

        public static int GetInt(string key)
        {
            return GetInt(key, 0);
        }

        public static int GetInt(string key, int defaultValue)
        {
            object value;
            return Store().TryGetValue(key, out value) && value is int stored ? stored : defaultValue;
        }

        public static float GetFloat(string key)
        {
            return GetFloat(key, 0f);
        }

        public static float GetFloat(string key, float defaultValue)
        {
            object value;
            return Store().TryGetValue(key, out value) && value is float stored ? stored : defaultValue;
        }

        public static string GetString(string key)
        {
            return GetString(key, string.Empty);
        }

        public static string GetString(string key, string defaultValue)
        {
            object value;
            return Store().TryGetValue(key, out value) && value is string stored ? stored : defaultValue;
        }

        public static bool HasKey(string key)
        {
            return Store().ContainsKey(key);
        }

        // One line an entry: type letter, key and value, the last two URI-escaped.
        public static void Save()
        {
            StringBuilder text = new StringBuilder();
            foreach (KeyValuePair<string, object> entry in Store())
            {
                string type = entry.Value is int ? "i" : entry.Value is float ? "f" : "s";
                string value = entry.Value is float number ? number.ToString("R", CultureInfo.InvariantCulture) : Convert.ToString(entry.Value, CultureInfo.InvariantCulture);
                text.Append(type).Append('\t').Append(Uri.EscapeDataString(entry.Key)).Append('\t').Append(Uri.EscapeDataString(value)).Append('\n');
            }
            File.WriteAllText(FilePath, text.ToString());
        }

        // Reads the saved file the first time prefs are used in a run of the engine.
        private static Dictionary<string, object> Store()
        {
            if (loaded)
            {
                return values;
            }
            loaded = true;
            Application.quitting += Save;
            string path = FilePath;
            if (!File.Exists(path))
            {
                return values;
            }
            foreach (string line in File.ReadAllLines(path))
            {
                string[] parts = line.Split('\t');
                if (parts.Length != 3)
                {
                    continue;
                }
                string key = Uri.UnescapeDataString(parts[1]);
                string value = Uri.UnescapeDataString(parts[2]);
                int intValue;
                float floatValue;
                if (parts[0] == "i" && int.TryParse(value, NumberStyles.Integer, CultureInfo.InvariantCulture, out intValue))
                {
                    values[key] = intValue;
                }
                else if (parts[0] == "f" && float.TryParse(value, NumberStyles.Float, CultureInfo.InvariantCulture, out floatValue))
                {
                    values[key] = floatValue;
                }
                else if (parts[0] == "s")
                {
                    values[key] = value;
                }
            }
            return values;
        }

        // Each boot of the stand-in engine is a new run: unsaved values are gone and the file is read again.
        [RuntimeInitializeOnLoadMethod(RuntimeInitializeLoadType.SubsystemRegistration)]
        private static void ResetOnBoot()
        {
            values.Clear();
            loaded = false;
        }
    }
}
