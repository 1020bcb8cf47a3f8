// Stand-in for UnityEngine.InputSystem.InputControl and InputControl<TValue>: a named control of a device, read from the device's state.
using System;
using System.Collections.Generic;

namespace UnityEngine.InputSystem
{
    public abstract class InputControl
    {
        private static readonly Dictionary<string, string> s_BaseLayouts = new Dictionary<string, string>(StringComparer.OrdinalIgnoreCase)
        {
            { "Button", "Axis" },
            { "Key", "Button" },
            { "AnyKey", "Button" },
            { "Stick", "Vector2" },
            { "Dpad", "Vector2" },
            { "Delta", "Vector2" },
            { "Mouse", "Pointer" }
        };

        internal string m_Name;
        internal string m_DisplayName;
        internal string m_ShortDisplayName;
        internal string m_Layout;
        internal string[] m_Aliases = Array.Empty<string>();
        internal string[] m_Usages = Array.Empty<string>();
        internal InputDevice m_Device;
        internal InputControl m_Parent;
        internal readonly List<InputControl> m_Children = new List<InputControl>();
        internal bool m_Synthetic;
        internal bool m_Noisy;
        internal int m_StateIndex = -1;

        public string displayName
        {
            get { return m_DisplayName ?? m_Name; }
        }

        public string shortDisplayName
        {
            get { return m_ShortDisplayName; }
        }

        public string layout
        {
            get { return m_Layout; }
        }

        public InputDevice device
        {
            get { return m_Device; }
        }

        public bool synthetic
        {
            get { return m_Synthetic; }
        }

        // Noisy controls (pointer position, delta and their children) are skipped by interactive rebinding.
        public bool noisy
        {
            get { return m_Noisy || ((object)m_Parent != null && m_Parent.noisy); }
        }

        // "/Keyboard/space", "/Gamepad/leftStick/x".
        public string path
        {
            get
            {
                if ((object)m_Parent == null)
                {
                    return "/" + m_Name;
                }
                return m_Parent.path + "/" + m_Name;
            }
        }

        public abstract Type valueType { get; }

        public float EvaluateMagnitude()
        {
            return EvaluateMagnitude(m_Device.m_State);
        }

        public override string ToString()
        {
            return m_Layout + ":" + path;
        }

        internal abstract float EvaluateMagnitude(float[] state);

        // Creates the control's child controls once it is attached to its device.
        internal virtual void BuildChildren()
        {
        }

        internal abstract object ReadObject(float[] state);

        internal virtual void WriteObject(float[] state, object value)
        {
            throw new InvalidOperationException("The control '" + this + "' cannot be written to.");
        }

        internal bool IsNamed(string text)
        {
            if (string.Equals(m_Name, text, StringComparison.OrdinalIgnoreCase))
            {
                return true;
            }
            foreach (string alias in m_Aliases)
            {
                if (string.Equals(alias, text, StringComparison.OrdinalIgnoreCase))
                {
                    return true;
                }
            }
            return false;
        }

        internal bool HasUsage(string usage)
        {
            foreach (string u in m_Usages)
            {
                if (string.Equals(u, usage, StringComparison.OrdinalIgnoreCase))
                {
                    return true;
                }
            }
            return false;
        }

        // True if this control's layout is the given one or derives from it ("Key" is a "Button" is an "Axis").
        internal bool IsLayout(string layoutName)
        {
            return LayoutIsOrDerives(m_Layout, layoutName);
        }

        internal static bool LayoutIsOrDerives(string layout, string baseLayout)
        {
            string current = layout;
            int guard = 0;
            while (current != null && guard++ < 16)
            {
                if (string.Equals(current, baseLayout, StringComparison.OrdinalIgnoreCase))
                {
                    return true;
                }
                string next;
                current = s_BaseLayouts.TryGetValue(current, out next) ? next : null;
            }
            return false;
        }

        // The control's path below its device ("leftStick/up").
        internal string PathInDevice()
        {
            if ((object)m_Parent == null)
            {
                return string.Empty;
            }
            if ((object)m_Parent == m_Device)
            {
                return m_Name;
            }
            return m_Parent.PathInDevice() + "/" + m_Name;
        }

        internal static float MagnitudeOf(object value)
        {
            if (value is float f)
            {
                return Math.Abs(f);
            }
            if (value is Vector2 v)
            {
                return v.magnitude;
            }
            if (value is int i)
            {
                return Math.Abs(i);
            }
            return 0f;
        }
    }

    public abstract class InputControl<TValue> : InputControl
        where TValue : struct
    {
        public override Type valueType
        {
            get { return typeof(TValue); }
        }

        public TValue ReadValue()
        {
            return ReadFrom(m_Device.m_State);
        }

        public TValue ReadValueFromPreviousFrame()
        {
            return ReadFrom(m_Device.m_FrameStart);
        }

        internal abstract TValue ReadFrom(float[] state);

        internal override object ReadObject(float[] state)
        {
            return ReadFrom(state);
        }
    }
}
