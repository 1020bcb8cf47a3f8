// Stand-in for Text Animator's tag parsing (Febucci.UI.Core.Parsing): splits a text into what is shown and the event and wait tags met on the way.
using System.Collections.Generic;
using System.Globalization;
using System.Text;

namespace Febucci.UI.Core.Parsing
{
    // An event (<?message>) or a wait (<waitfor=seconds>) met before the character at index.
    internal sealed class TagMarker
    {
        public int index;
        public string message;
        public bool isWait;
        public float seconds;
    }

    internal sealed class ParsedText
    {
        public string shown = string.Empty;
        public List<TagMarker> markers = new List<TagMarker>();
    }

    internal static class TagParser
    {
        private const string WaitTag = "waitfor=";

        // Every <...> tag and {...} appearance tag is left out of the shown text; a '<' or '{' with no
        // close after it is shown as it is.
        public static ParsedText Parse(string text)
        {
            ParsedText result = new ParsedText();
            if (string.IsNullOrEmpty(text))
            {
                return result;
            }
            StringBuilder shown = new StringBuilder(text.Length);
            int i = 0;
            while (i < text.Length)
            {
                char c = text[i];
                int close = c == '<' ? text.IndexOf('>', i + 1) : c == '{' ? text.IndexOf('}', i + 1) : -1;
                if (close > i + 1 && text.IndexOf(c, i + 1, close - i - 1) < 0)
                {
                    if (c == '<')
                    {
                        AddMarker(result, text.Substring(i + 1, close - i - 1), shown.Length);
                    }
                    i = close + 1;
                    continue;
                }
                shown.Append(c);
                i++;
            }
            result.shown = shown.ToString();
            return result;
        }

        private static void AddMarker(ParsedText result, string tag, int index)
        {
            if (tag[0] == '?')
            {
                result.markers.Add(new TagMarker { index = index, message = tag.Substring(1) });
                return;
            }
            if (tag.StartsWith(WaitTag, System.StringComparison.OrdinalIgnoreCase))
            {
                float seconds;
                if (float.TryParse(tag.Substring(WaitTag.Length), NumberStyles.Float, CultureInfo.InvariantCulture, out seconds) && seconds > 0f)
                {
                    result.markers.Add(new TagMarker { index = index, isWait = true, seconds = seconds });
                }
            }
        }
    }
}
