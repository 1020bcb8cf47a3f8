// Stand-in for UnityEngine.InputSystem.InputDevice: a device whose controls read its state; the stand-in feeds that state.
using System;
using System.Collections.Generic;
using UnityEngine.InputSystem.Controls;

namespace UnityEngine.InputSystem
{
    public class InputDevice : InputControl
    {
        internal float[] m_State = new float[0];
        internal float[] m_FrameStart = new float[0];
        internal int m_FrameStartFrame = -1;
        internal readonly List<InputControl> m_AllControls = new List<InputControl>();
        internal readonly List<int> m_ResetIndices = new List<int>();
        internal bool m_Added;
        internal bool m_Native;

        public InputDevice()
        {
            m_Device = this;
            m_Layout = "InputDevice";
            m_Name = "InputDevice";
        }

        public bool added
        {
            get { return m_Added; }
        }

        public bool native
        {
            get { return m_Native; }
        }

        /// <summary>
        /// This stub keeps device state as a float array, so it reports float[]. Unity's
        /// InputDevice reports byte[], its raw state block.
        /// </summary>
        public override Type valueType
        {
            get { return typeof(float[]); }
        }

        public virtual void MakeCurrent()
        {
        }

        // ---- stand-in only: feeding the device (queued; applied by the next InputSystem.Update, i.e. the next frame) ----

        // Sets a button/axis control (or, for a Vector2 control, use the Vector2 overload).
        public void SetValue(InputControl control, float value)
        {
            CheckOwn(control);
            QueueEvent(s => control.WriteObject(s, value));
        }

        public void SetValue(InputControl control, Vector2 value)
        {
            CheckOwn(control);
            QueueEvent(s => control.WriteObject(s, value));
        }

        // ---- internals ----

        internal bool IsFrameCurrent
        {
            get { return m_FrameStartFrame == Time.frameCount; }
        }

        internal void QueueEvent(Action<float[]> write)
        {
            InputSystem.QueueEvent(this, write);
        }

        internal TControl AddControl<TControl>(InputControl parent, string name, string displayName, string shortDisplayName = null, Func<float[], float> source = null)
            where TControl : InputControl, new()
        {
            TControl control = new TControl();
            control.m_Name = name;
            control.m_DisplayName = displayName;
            control.m_ShortDisplayName = shortDisplayName;
            control.m_Device = this;
            control.m_Parent = parent;
            parent.m_Children.Add(control);
            m_AllControls.Add(control);
            AxisControl axis = control as AxisControl;
            if (axis != null)
            {
                if (source != null)
                {
                    axis.m_Source = source;
                }
                else
                {
                    axis.m_StateIndex = AllocateState();
                }
            }
            control.BuildChildren();
            return control;
        }

        internal void ResetEachFrame(AxisControl control)
        {
            if (control.m_StateIndex >= 0)
            {
                m_ResetIndices.Add(control.m_StateIndex);
            }
        }

        private int AllocateState()
        {
            int index = m_State.Length;
            Array.Resize(ref m_State, index + 1);
            Array.Resize(ref m_FrameStart, index + 1);
            return index;
        }

        // At the first update of a frame: remembers the state the frame starts with and zeroes the deltas.
        internal bool BeginFrame(int frame)
        {
            if (m_FrameStartFrame == frame)
            {
                return false;
            }
            m_FrameStartFrame = frame;
            Array.Copy(m_State, m_FrameStart, m_State.Length);
            bool changed = false;
            foreach (int index in m_ResetIndices)
            {
                if (m_State[index] != 0f)
                {
                    m_State[index] = 0f;
                    changed = true;
                }
            }
            return changed;
        }

        internal virtual void OnAdded()
        {
            MakeCurrent();
        }

        internal virtual void OnRemoved()
        {
        }

        private void CheckOwn(InputControl control)
        {
            if (control == null)
            {
                throw new ArgumentNullException(nameof(control));
            }
            if ((object)control.m_Device != this)
            {
                throw new ArgumentException("The control '" + control + "' is not on device '" + m_Name + "'.");
            }
        }

        internal override float EvaluateMagnitude(float[] state)
        {
            return -1f;
        }

        internal override object ReadObject(float[] state)
        {
            return (float[])state.Clone();
        }

        // The most recently added (or used) device of type T other than the given one.
        internal static T FindReplacement<T>(T removed) where T : InputDevice
        {
            T found = null;
            foreach (InputDevice device in InputSystem.s_Devices)
            {
                T candidate = device as T;
                if (candidate != null && (object)candidate != removed)
                {
                    found = candidate;
                }
            }
            return found;
        }
    }
}
