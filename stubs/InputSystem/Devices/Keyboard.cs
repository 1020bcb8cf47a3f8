// Stand-in for UnityEngine.InputSystem.Keyboard: one key control per Key, anyKey and the shift/ctrl/alt pairs, fed by the stand-in's Press/Release.
using System;
using System.Collections.Generic;
using UnityEngine.InputSystem.Controls;

namespace UnityEngine.InputSystem
{
    public class Keyboard : InputDevice
    {
        internal static Keyboard s_Current;

        /// <summary>
        /// In this stub, key display names come from this fixed table or from the Key name, and
        /// never change. Unity's Keyboard asks the platform for key names that follow the system's
        /// current keyboard layout.
        /// </summary>
        private static readonly Dictionary<Key, string> s_DisplayNames = new Dictionary<Key, string>
        {
            { Key.Space, "Space" }, { Key.Enter, "Enter" }, { Key.Tab, "Tab" }, { Key.Backquote, "`" },
            { Key.Quote, "'" }, { Key.Semicolon, ";" }, { Key.Comma, "," }, { Key.Period, "." },
            { Key.Slash, "/" }, { Key.Backslash, "\\" }, { Key.LeftBracket, "[" }, { Key.RightBracket, "]" },
            { Key.Minus, "-" }, { Key.Equals, "=" }, { Key.LeftShift, "Left Shift" }, { Key.RightShift, "Right Shift" },
            { Key.LeftAlt, "Left Alt" }, { Key.RightAlt, "Right Alt" }, { Key.LeftCtrl, "Left Control" },
            { Key.RightCtrl, "Right Control" }, { Key.LeftMeta, "Left System" }, { Key.RightMeta, "Right System" },
            { Key.ContextMenu, "Context Menu" }, { Key.Escape, "Escape" }, { Key.LeftArrow, "Left Arrow" },
            { Key.RightArrow, "Right Arrow" }, { Key.UpArrow, "Up Arrow" }, { Key.DownArrow, "Down Arrow" },
            { Key.Backspace, "Backspace" }, { Key.PageDown, "Page Down" }, { Key.PageUp, "Page Up" },
            { Key.Home, "Home" }, { Key.End, "End" }, { Key.Insert, "Insert" }, { Key.Delete, "Delete" },
            { Key.CapsLock, "Caps Lock" }, { Key.NumLock, "Num Lock" }, { Key.PrintScreen, "Print Screen" },
            { Key.ScrollLock, "Scroll Lock" }, { Key.Pause, "Pause" }, { Key.NumpadEnter, "Numpad Enter" },
            { Key.NumpadDivide, "Numpad /" }, { Key.NumpadMultiply, "Numpad *" }, { Key.NumpadPlus, "Numpad +" },
            { Key.NumpadMinus, "Numpad -" }, { Key.NumpadPeriod, "Numpad ." }, { Key.NumpadEquals, "Numpad =" }
        };

        private readonly KeyControl[] m_Keys;
        private readonly List<KeyControl> m_KeyList = new List<KeyControl>();

        public ButtonControl anyKey { get; private set; }

        public ButtonControl shiftKey { get; private set; }

        public ButtonControl ctrlKey { get; private set; }

        public ButtonControl altKey { get; private set; }

        public static Keyboard current
        {
            get
            {
                InputSystem.EnsureInitialized();
                return s_Current;
            }
        }

        public Keyboard()
        {
            m_Layout = "Keyboard";
            m_Name = "Keyboard";
            anyKey = AddControl<ButtonControl>(this, "anyKey", "Any Key", null, AnyKeyValue);
            anyKey.m_Layout = "AnyKey";
            anyKey.m_Synthetic = true;
            int max = 0;
            foreach (Key key in Enum.GetValues(typeof(Key)))
            {
                max = Math.Max(max, (int)key);
            }
            m_Keys = new KeyControl[max + 1];
            foreach (Key key in Enum.GetValues(typeof(Key)))
            {
                if (key == Key.None || m_Keys[(int)key] != null)
                {
                    continue;
                }
                string name;
                string display;
                string alias;
                Describe(key, out name, out display, out alias);
                KeyControl control = AddControl<KeyControl>(this, name, display);
                if (alias != null)
                {
                    control.m_Aliases = new[] { alias };
                }
                m_Keys[(int)key] = control;
                m_KeyList.Add(control);
            }
            shiftKey = AddCombined("shift", "Shift", Key.LeftShift, Key.RightShift);
            ctrlKey = AddCombined("ctrl", "Control", Key.LeftCtrl, Key.RightCtrl);
            altKey = AddCombined("alt", "Alt", Key.LeftAlt, Key.RightAlt);
        }

        public KeyControl this[Key key]
        {
            get
            {
                int index = (int)key;
                if (index <= 0 || index >= m_Keys.Length || m_Keys[index] == null)
                {
                    throw new ArgumentOutOfRangeException(nameof(key));
                }
                return m_Keys[index];
            }
        }

        public override void MakeCurrent()
        {
            s_Current = this;
        }

        internal override void OnRemoved()
        {
            if ((object)s_Current == this)
            {
                s_Current = FindReplacement<Keyboard>(this);
            }
        }

        // ---- stand-in only: feeding the keyboard (applied by the next InputSystem.Update) ----

        public void Press(Key key)
        {
            SetValue(this[key], 1f);
        }

        public void Release(Key key)
        {
            SetValue(this[key], 0f);
        }

        // ---- internals ----

        private float AnyKeyValue(float[] state)
        {
            foreach (KeyControl key in m_KeyList)
            {
                if (key.ReadFrom(state) >= InputSystem.DefaultButtonPressPoint)
                {
                    return 1f;
                }
            }
            return 0f;
        }

        private ButtonControl AddCombined(string name, string display, Key a, Key b)
        {
            KeyControl first = m_Keys[(int)a];
            KeyControl second = m_Keys[(int)b];
            ButtonControl control = AddControl<ButtonControl>(this, name, display, null, s => Math.Max(first.ReadFrom(s), second.ReadFrom(s)));
            control.m_Synthetic = true;
            return control;
        }

        // The key's own name, not one of its aliases (AltGr, LeftWindows, ...).
        internal static string KeyName(Key key)
        {
            switch (key)
            {
                case Key.RightAlt:
                    return "RightAlt";
                case Key.LeftMeta:
                    return "LeftMeta";
                case Key.RightMeta:
                    return "RightMeta";
                default:
                    return key.ToString();
            }
        }

        // Control name ("space", "leftShift", digits as "1"), display name ("Space", "Left Shift", "1") and alias.
        internal static void Describe(Key key, out string name, out string display, out string alias)
        {
            string text = KeyName(key);
            alias = null;
            if (key >= Key.Digit1 && key <= Key.Digit0)
            {
                name = text.Substring(5);
                display = name;
                alias = "digit" + name;
                return;
            }
            name = text.StartsWith("OEM", StringComparison.Ordinal) ? "oem" + text.Substring(3) : char.ToLowerInvariant(text[0]) + text.Substring(1);
            if (key >= Key.Numpad0 && key <= Key.Numpad9)
            {
                display = "Numpad " + text.Substring(6);
                return;
            }
            if (!s_DisplayNames.TryGetValue(key, out display))
            {
                display = text;
            }
        }
    }
}
