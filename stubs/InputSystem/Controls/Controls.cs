// Stand-in for UnityEngine.InputSystem.Controls: axis, button, key, Vector2, stick, d-pad and delta controls.
using System;

namespace UnityEngine.InputSystem.Controls
{
    public class AxisControl : InputControl<float>
    {
        // Set for a control computed from other controls (a stick's "up", a d-pad's "x").
        internal Func<float[], float> m_Source;

        public AxisControl()
        {
            m_Layout = "Axis";
        }

        /// <summary>
        /// Returns the stored float unchanged; the Input System's AxisControl also applies its
        /// clamp, invert, normalize and scale settings when it reads a value, and this stub has no
        /// fields for them.
        /// </summary>
        internal override float ReadFrom(float[] state)
        {
            if (m_Source != null)
            {
                return m_Source(state);
            }
            return m_StateIndex >= 0 && m_StateIndex < state.Length ? state[m_StateIndex] : 0f;
        }

        internal override float EvaluateMagnitude(float[] state)
        {
            return Math.Abs(ReadFrom(state));
        }

        internal override void WriteObject(float[] state, object value)
        {
            if (m_StateIndex < 0)
            {
                throw new InvalidOperationException("The control '" + this + "' is computed from other controls; set those instead.");
            }
            state[m_StateIndex] = Convert.ToSingle(value);
        }
    }

    public class ButtonControl : AxisControl
    {
        // Below zero: the default press point (0.5).
        public float pressPoint = -1f;

        public ButtonControl()
        {
            m_Layout = "Button";
        }

        public float pressPointOrDefault
        {
            get { return pressPoint > 0f ? pressPoint : InputSystem.DefaultButtonPressPoint; }
        }

        public bool isPressed
        {
            get { return IsValueConsideredPressed(ReadValue()); }
        }

        public bool wasPressedThisFrame
        {
            get { return m_Device.IsFrameCurrent && isPressed && !IsValueConsideredPressed(ReadValueFromPreviousFrame()); }
        }

        public bool wasReleasedThisFrame
        {
            get { return m_Device.IsFrameCurrent && !isPressed && IsValueConsideredPressed(ReadValueFromPreviousFrame()); }
        }

        public bool IsValueConsideredPressed(float value)
        {
            return value >= pressPointOrDefault;
        }

        internal override void WriteObject(float[] state, object value)
        {
            if (value is bool pressed)
            {
                value = pressed ? 1f : 0f;
            }
            base.WriteObject(state, value);
        }
    }

    /// <summary>
    /// Only a layout name in this stub; the Input System's KeyControl also has keyCode and scanCode
    /// properties.
    /// </summary>
    public class KeyControl : ButtonControl
    {
        public KeyControl()
        {
            m_Layout = "Key";
        }
    }

    public class Vector2Control : InputControl<Vector2>
    {
        public AxisControl x { get; internal set; }

        public AxisControl y { get; internal set; }

        public Vector2Control()
        {
            m_Layout = "Vector2";
        }

        internal override void BuildChildren()
        {
            x = m_Device.AddControl<AxisControl>(this, "x", "X");
            y = m_Device.AddControl<AxisControl>(this, "y", "Y");
        }

        internal Vector2 ReadRaw(float[] state)
        {
            return new Vector2(x.ReadFrom(state), y.ReadFrom(state));
        }

        internal override Vector2 ReadFrom(float[] state)
        {
            return ReadRaw(state);
        }

        internal override float EvaluateMagnitude(float[] state)
        {
            return ReadFrom(state).magnitude;
        }

        internal override void WriteObject(float[] state, object value)
        {
            Vector2 v = ToVector2(value);
            x.WriteObject(state, v.x);
            y.WriteObject(state, v.y);
        }

        internal static Vector2 ToVector2(object value)
        {
            if (value is Vector2 v2)
            {
                return v2;
            }
            if (value is Vector3 v3)
            {
                return new Vector2(v3.x, v3.y);
            }
            throw new ArgumentException("A Vector2 control takes a Vector2 value, not " + (value == null ? "null" : value.GetType().Name) + ".");
        }

        internal ButtonControl AddDirection(string name, string display, Func<float[], float> source)
        {
            ButtonControl button = m_Device.AddControl<ButtonControl>(this, name, display, null, source);
            return button;
        }
    }

    // Each direction reads the raw axis; the stick's own value has the default radial dead zone (0.125..0.925).
    public class StickControl : Vector2Control
    {
        public ButtonControl up { get; internal set; }

        public ButtonControl down { get; internal set; }

        public ButtonControl left { get; internal set; }

        public ButtonControl right { get; internal set; }

        public StickControl()
        {
            m_Layout = "Stick";
        }

        internal override void BuildChildren()
        {
            base.BuildChildren();
            // The four directions get no dead zone in this stub, so small values near zero pass
            // through unchanged, while the Input System gives each stick direction an axisDeadzone
            // processor.
            up = AddDirection("up", "Up", s => Mathf.Clamp01(y.ReadFrom(s)));
            down = AddDirection("down", "Down", s => Mathf.Clamp01(-y.ReadFrom(s)));
            left = AddDirection("left", "Left", s => Mathf.Clamp01(-x.ReadFrom(s)));
            right = AddDirection("right", "Right", s => Mathf.Clamp01(x.ReadFrom(s)));
        }

        internal override Vector2 ReadFrom(float[] state)
        {
            return ApplyDeadzone(ReadRaw(state), InputSystem.DefaultDeadzoneMin, InputSystem.DefaultDeadzoneMax);
        }

        internal static Vector2 ApplyDeadzone(Vector2 value, float min, float max)
        {
            float magnitude = value.magnitude;
            if (magnitude < min || magnitude <= 0f)
            {
                return Vector2.zero;
            }
            float scaled = magnitude >= max ? 1f : (magnitude - min) / (max - min);
            return value * (scaled / magnitude);
        }
    }

    // The directions are buttons; x and y and the (normalized) vector are computed from them.
    public class DpadControl : Vector2Control
    {
        public ButtonControl up { get; internal set; }

        public ButtonControl down { get; internal set; }

        public ButtonControl left { get; internal set; }

        public ButtonControl right { get; internal set; }

        public DpadControl()
        {
            m_Layout = "Dpad";
        }

        internal override void BuildChildren()
        {
            up = m_Device.AddControl<ButtonControl>(this, "up", "Up");
            down = m_Device.AddControl<ButtonControl>(this, "down", "Down");
            left = m_Device.AddControl<ButtonControl>(this, "left", "Left");
            right = m_Device.AddControl<ButtonControl>(this, "right", "Right");
            x = m_Device.AddControl<AxisControl>(this, "x", "X", null, s => right.ReadFrom(s) - left.ReadFrom(s));
            y = m_Device.AddControl<AxisControl>(this, "y", "Y", null, s => up.ReadFrom(s) - down.ReadFrom(s));
        }

        internal override Vector2 ReadFrom(float[] state)
        {
            Vector2 v = ReadRaw(state);
            return v.sqrMagnitude > 0f ? v.normalized : Vector2.zero;
        }

        internal override void WriteObject(float[] state, object value)
        {
            Vector2 v = ToVector2(value);
            up.WriteObject(state, Mathf.Max(0f, v.y));
            down.WriteObject(state, Mathf.Max(0f, -v.y));
            left.WriteObject(state, Mathf.Max(0f, -v.x));
            right.WriteObject(state, Mathf.Max(0f, v.x));
        }
    }

    // A motion that accumulates during a frame and returns to zero at the next frame (mouse delta, scroll); its directions are axes, not buttons.
    public class DeltaControl : Vector2Control
    {
        public AxisControl up { get; internal set; }

        public AxisControl down { get; internal set; }

        public AxisControl left { get; internal set; }

        public AxisControl right { get; internal set; }

        public DeltaControl()
        {
            m_Layout = "Delta";
        }

        internal override void BuildChildren()
        {
            base.BuildChildren();
            m_Device.ResetEachFrame(x);
            m_Device.ResetEachFrame(y);
            up = m_Device.AddControl<AxisControl>(this, "up", "Up", null, s => Mathf.Max(0f, y.ReadFrom(s)));
            down = m_Device.AddControl<AxisControl>(this, "down", "Down", null, s => Mathf.Max(0f, -y.ReadFrom(s)));
            left = m_Device.AddControl<AxisControl>(this, "left", "Left", null, s => Mathf.Max(0f, -x.ReadFrom(s)));
            right = m_Device.AddControl<AxisControl>(this, "right", "Right", null, s => Mathf.Max(0f, x.ReadFrom(s)));
        }
    }
}
