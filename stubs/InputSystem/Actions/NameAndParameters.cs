// Stand-in part of the Input System: reads "name(param=value,...)" lists, the syntax of interactions, processors and composites.
using System;
using System.Collections.Generic;
using System.Globalization;

namespace UnityEngine.InputSystem
{
    /// <summary>
    /// Unity's NameAndParameters is a struct, so this class is shared by reference when assigned,
    /// unlike the library type.
    /// </summary>
    internal sealed class NameAndParameters
    {
        public string name;
        public readonly Dictionary<string, string> parameters = new Dictionary<string, string>(StringComparer.OrdinalIgnoreCase);

        public static NameAndParameters Parse(string text)
        {
            NameAndParameters result = new NameAndParameters();
            // Null or empty text gives an empty name in this stub instead of the exception Unity's
            // Parse throws.
            text = (text ?? string.Empty).Trim();
            int open = text.IndexOf('(');
            if (open < 0)
            {
                result.name = text;
                return result;
            }
            result.name = text.Substring(0, open).Trim();
            int close = text.LastIndexOf(')');
            string inner = close > open ? text.Substring(open + 1, close - open - 1) : text.Substring(open + 1);
            foreach (string pair in inner.Split(','))
            {
                int equals = pair.IndexOf('=');
                if (equals < 0)
                {
                    if (pair.Trim().Length > 0)
                    {
                        result.parameters[pair.Trim()] = "true";
                    }
                    continue;
                }
                result.parameters[pair.Substring(0, equals).Trim()] = pair.Substring(equals + 1).Trim();
            }
            return result;
        }

        // "Hold(duration=0.5),Press" gives two entries; commas inside parentheses do not split.
        public static List<NameAndParameters> ParseList(string text)
        {
            List<NameAndParameters> list = new List<NameAndParameters>();
            if (string.IsNullOrEmpty(text))
            {
                return list;
            }
            int depth = 0;
            int start = 0;
            for (int i = 0; i <= text.Length; i++)
            {
                if (i < text.Length)
                {
                    char c = text[i];
                    if (c == '(')
                    {
                        depth++;
                    }
                    else if (c == ')')
                    {
                        depth--;
                    }
                    if (c != ',' && c != ';' || depth > 0)
                    {
                        continue;
                    }
                }
                string part = text.Substring(start, i - start).Trim();
                start = i + 1;
                if (part.Length > 0)
                {
                    list.Add(Parse(part));
                }
            }
            return list;
        }

        public bool Is(string other)
        {
            return string.Equals(name, other, StringComparison.OrdinalIgnoreCase);
        }

        public float GetFloat(string key, float fallback)
        {
            string text;
            float value;
            if (parameters.TryGetValue(key, out text) && float.TryParse(text, NumberStyles.Float, CultureInfo.InvariantCulture, out value))
            {
                return value;
            }
            return fallback;
        }

        public int GetInt(string key, int fallback)
        {
            return (int)GetFloat(key, fallback);
        }

        public bool GetBool(string key, bool fallback)
        {
            string text;
            if (!parameters.TryGetValue(key, out text))
            {
                return fallback;
            }
            bool value;
            if (bool.TryParse(text, out value))
            {
                return value;
            }
            return GetFloat(key, fallback ? 1f : 0f) != 0f;
        }
    }
}
