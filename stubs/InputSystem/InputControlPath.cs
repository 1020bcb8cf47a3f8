// Stand-in for UnityEngine.InputSystem.InputControlPath: "<Layout>/control/child" paths, matched against controls and turned into readable names.
using System;
using System.Collections.Generic;
using System.Text;

namespace UnityEngine.InputSystem
{
    public static class InputControlPath
    {
        public const string Wildcard = "*";

        [Flags]
        public enum HumanReadableStringOptions
        {
            None = 0,
            OmitDevice = 1 << 1,
            UseShortNames = 1 << 2
        }

        private static readonly Dictionary<string, InputDevice> s_Prototypes = new Dictionary<string, InputDevice>(StringComparer.OrdinalIgnoreCase);

        // "Space [Keyboard]", or with OmitDevice "Space"; children joined by '/': "Left Stick/X".
        public static string ToHumanReadableString(string path, HumanReadableStringOptions options = HumanReadableStringOptions.None, InputControl control = null)
        {
            if (string.IsNullOrEmpty(path))
            {
                return string.Empty;
            }
            List<PathComponent> components = Parse(path);
            if (components.Count == 0)
            {
                return string.Empty;
            }
            bool shortNames = (options & HumanReadableStringOptions.UseShortNames) != 0;
            PathComponent deviceComponent = components[0];
            InputControl node = control != null ? control.device : Prototype(deviceComponent.layout ?? deviceComponent.name);
            StringBuilder text = new StringBuilder();
            for (int i = 1; i < components.Count; i++)
            {
                PathComponent component = components[i];
                InputControl match = null;
                if (node != null)
                {
                    foreach (InputControl child in node.m_Children)
                    {
                        if (component.Matches(child))
                        {
                            match = child;
                            break;
                        }
                    }
                }
                node = match;
                if (text.Length > 0)
                {
                    text.Append('/');
                }
                if (match != null)
                {
                    text.Append(shortNames && !string.IsNullOrEmpty(match.shortDisplayName) ? match.shortDisplayName : match.displayName);
                }
                else
                {
                    text.Append(component.DisplayText());
                }
            }
            if ((options & HumanReadableStringOptions.OmitDevice) == 0)
            {
                string deviceText = deviceComponent.DisplayText();
                if (!string.IsNullOrEmpty(deviceText))
                {
                    text.Append(" [").Append(deviceText).Append(']');
                }
            }
            return text.ToString();
        }

        // The layout in angle brackets of the path's first component ("<Gamepad>/buttonSouth" gives "Gamepad"), "*" for a wildcard, else null.
        public static string TryGetDeviceLayout(string path)
        {
            if (string.IsNullOrEmpty(path))
            {
                return null;
            }
            List<PathComponent> components = Parse(path);
            if (components.Count == 0)
            {
                return null;
            }
            if (components[0].layout != null)
            {
                return components[0].layout;
            }
            return components[0].name == Wildcard ? Wildcard : null;
        }

        public static bool Matches(string expected, InputControl control)
        {
            // A null or empty path, or a null control, gives false here, whereas Unity's
            // InputControlPath.Matches throws ArgumentNullException for either.
            if (string.IsNullOrEmpty(expected) || control == null)
            {
                return false;
            }
            List<InputControl> chain = Chain(control);
            List<PathComponent> components = Parse(expected);
            if (components.Count != chain.Count)
            {
                return false;
            }
            return MatchChain(components, chain, components.Count);
        }

        // True if the path matches the control or one of its parents ("<Keyboard>" matches every key, "<Mouse>/" every mouse control).
        public static bool MatchesPrefix(string expected, InputControl control)
        {
            // A null or empty path, or a null control, gives false here, whereas Unity's
            // InputControlPath.MatchesPrefix throws ArgumentNullException for either.
            if (string.IsNullOrEmpty(expected) || control == null)
            {
                return false;
            }
            List<InputControl> chain = Chain(control);
            List<PathComponent> components = Parse(expected);
            if (components.Count == 0 || components.Count > chain.Count)
            {
                return false;
            }
            return MatchChain(components, chain, components.Count);
        }

        // ---- internals ----

        // Every control (not the devices themselves) of the given devices that the path matches.
        internal static List<InputControl> FindControls(string path, List<InputDevice> devices)
        {
            List<InputControl> result = new List<InputControl>();
            if (string.IsNullOrEmpty(path))
            {
                return result;
            }
            List<PathComponent> components = Parse(path);
            if (components.Count < 2)
            {
                return result;
            }
            foreach (InputDevice device in devices)
            {
                if (!components[0].Matches(device))
                {
                    continue;
                }
                foreach (InputControl control in device.m_AllControls)
                {
                    List<InputControl> chain = Chain(control);
                    if (chain.Count == components.Count && MatchChain(components, chain, components.Count))
                    {
                        result.Add(control);
                    }
                }
            }
            return result;
        }

        internal sealed class PathComponent
        {
            public string layout;
            public string name;
            public string usage;
            public string displayName;

            public bool Matches(InputControl control)
            {
                if (layout != null && !control.IsLayout(layout))
                {
                    return false;
                }
                if (usage != null && !control.HasUsage(usage))
                {
                    return false;
                }
                if (displayName != null && !WildcardMatch(displayName, control.displayName))
                {
                    return false;
                }
                if (name != null && name != Wildcard)
                {
                    if (name.IndexOf('*') >= 0)
                    {
                        if (!WildcardMatch(name, control.m_Name))
                        {
                            return false;
                        }
                    }
                    else if (!control.IsNamed(name))
                    {
                        return false;
                    }
                }
                return true;
            }

            public string DisplayText()
            {
                if (name != null && name != Wildcard)
                {
                    return name;
                }
                if (displayName != null)
                {
                    return displayName;
                }
                if (usage != null)
                {
                    return usage;
                }
                if (layout != null)
                {
                    return layout;
                }
                return name ?? string.Empty;
            }
        }

        internal static List<PathComponent> Parse(string path)
        {
            List<PathComponent> result = new List<PathComponent>();
            string text = path.Trim();
            if (text.StartsWith("/", StringComparison.Ordinal))
            {
                text = text.Substring(1);
            }
            int depth = 0;
            int start = 0;
            for (int i = 0; i <= text.Length; i++)
            {
                if (i < text.Length)
                {
                    char c = text[i];
                    if (c == '<' || c == '{' || c == '(')
                    {
                        depth++;
                    }
                    else if (c == '>' || c == '}' || c == ')')
                    {
                        depth--;
                    }
                    if (c != '/' || depth > 0)
                    {
                        continue;
                    }
                }
                string part = text.Substring(start, i - start);
                start = i + 1;
                if (part.Length == 0)
                {
                    continue;
                }
                result.Add(ParseComponent(part));
            }
            return result;
        }

        private static PathComponent ParseComponent(string part)
        {
            PathComponent component = new PathComponent();
            int i = 0;
            StringBuilder name = new StringBuilder();
            while (i < part.Length)
            {
                char c = part[i];
                if (c == '<')
                {
                    int end = part.IndexOf('>', i);
                    end = end < 0 ? part.Length : end;
                    component.layout = part.Substring(i + 1, end - i - 1);
                    i = end + 1;
                }
                else if (c == '{')
                {
                    int end = part.IndexOf('}', i);
                    end = end < 0 ? part.Length : end;
                    component.usage = part.Substring(i + 1, end - i - 1);
                    i = end + 1;
                }
                else if (c == '#' && i + 1 < part.Length && part[i + 1] == '(')
                {
                    int end = part.IndexOf(')', i);
                    end = end < 0 ? part.Length : end;
                    component.displayName = part.Substring(i + 2, end - i - 2);
                    i = end + 1;
                }
                else
                {
                    name.Append(c);
                    i++;
                }
            }
            if (name.Length > 0)
            {
                component.name = name.ToString();
            }
            return component;
        }

        private static List<InputControl> Chain(InputControl control)
        {
            List<InputControl> chain = new List<InputControl>();
            for (InputControl c = control; c != null; c = c.m_Parent)
            {
                chain.Insert(0, c);
            }
            return chain;
        }

        private static bool MatchChain(List<PathComponent> components, List<InputControl> chain, int count)
        {
            for (int i = 0; i < count; i++)
            {
                if (!components[i].Matches(chain[i]))
                {
                    return false;
                }
            }
            return true;
        }

        private static bool WildcardMatch(string pattern, string text)
        {
            if (text == null)
            {
                return false;
            }
            if (pattern.IndexOf('*') < 0)
            {
                return string.Equals(pattern, text, StringComparison.OrdinalIgnoreCase);
            }
            string[] pieces = pattern.Split('*');
            int position = 0;
            for (int i = 0; i < pieces.Length; i++)
            {
                string piece = pieces[i];
                if (piece.Length == 0)
                {
                    continue;
                }
                int found = text.IndexOf(piece, position, StringComparison.OrdinalIgnoreCase);
                if (found < 0 || (i == 0 && found != 0))
                {
                    return false;
                }
                position = found + piece.Length;
            }
            string last = pieces[pieces.Length - 1];
            return last.Length == 0 || text.EndsWith(last, StringComparison.OrdinalIgnoreCase);
        }

        // A device of the layout, not added to the system, used to look up display names.
        private static InputDevice Prototype(string layout)
        {
            if (string.IsNullOrEmpty(layout))
            {
                return null;
            }
            InputDevice device;
            if (s_Prototypes.TryGetValue(layout, out device))
            {
                return device;
            }
            // Only Gamepad, Keyboard, Mouse and Pointer layouts, and layouts deriving from them,
            // get a device here, and every other layout caches null. Such paths keep their raw
            // component text (for example "buttonSouth"), while Unity takes display names from the
            // layout of any registered device.
            if (InputControl.LayoutIsOrDerives(layout, "Gamepad"))
            {
                device = new Gamepad();
            }
            else if (InputControl.LayoutIsOrDerives(layout, "Keyboard"))
            {
                device = new Keyboard();
            }
            else if (InputControl.LayoutIsOrDerives(layout, "Mouse"))
            {
                device = new Mouse();
            }
            else if (InputControl.LayoutIsOrDerives(layout, "Pointer"))
            {
                device = new Pointer();
            }
            s_Prototypes[layout] = device;
            return device;
        }
    }
}
