// Stand-in for UnityEngine.InputSystem.InputAction: an action with bindings, phases and per-frame queries; CallbackContext is there for the game's handlers to take.
using System;
using System.Collections.Generic;
using System.Text;
using UnityEngine.InputSystem.Controls;
using UnityEngine.InputSystem.Utilities;

namespace UnityEngine.InputSystem
{
    public enum InputActionType
    {
        Value,
        Button,
        PassThrough
    }

    public enum InputActionPhase
    {
        Disabled,
        Waiting,
        Started,
        Performed,
        Canceled
    }

    [Serializable]
    public sealed partial class InputAction
    {
        [SerializeField] private string m_Name;
        [SerializeField] private InputActionType m_Type;
        [SerializeField] private string m_ExpectedControlType;
        [SerializeField] private string m_Id;
        [SerializeField] private string m_Processors;
        [SerializeField] private string m_Interactions;
        [SerializeField] private bool m_InitialStateCheck;
        [SerializeField] internal InputBinding[] m_Bindings = new InputBinding[0];

        [NonSerialized] internal InputActionMap m_ActionMap;

        public InputAction()
        {
            m_Id = Guid.NewGuid().ToString();
        }

        public InputAction(string name = null, InputActionType type = default(InputActionType), string binding = null, string interactions = null, string processors = null, string expectedControlType = null)
        {
            m_Name = name;
            m_Type = type;
            m_Interactions = interactions;
            m_Processors = processors;
            m_ExpectedControlType = expectedControlType;
            m_Id = Guid.NewGuid().ToString();
            if (!string.IsNullOrEmpty(binding))
            {
                m_Bindings = new[] { new InputBinding(binding, name) };
                m_Bindings[0].m_Id = Guid.NewGuid().ToString();
            }
        }

        // Used when loading an asset from JSON.
        internal static InputAction Create(string name, InputActionType type, string id, string expectedControlType, string processors, string interactions, bool initialStateCheck)
        {
            InputAction action = new InputAction();
            action.m_Name = name;
            action.m_Type = type;
            if (!string.IsNullOrEmpty(id))
            {
                action.m_Id = id;
            }
            action.m_ExpectedControlType = expectedControlType;
            action.m_Processors = processors;
            action.m_Interactions = interactions;
            action.m_InitialStateCheck = initialStateCheck;
            return action;
        }

        public string name
        {
            get { return m_Name; }
        }

        public InputActionType type
        {
            get { return m_Type; }
        }

        public Guid id
        {
            get
            {
                Guid value;
                return Guid.TryParse(m_Id, out value) ? value : Guid.Empty;
            }
        }

        public string expectedControlType
        {
            get { return m_ExpectedControlType; }
        }

        public bool wantsInitialStateCheck
        {
            get { return m_Type == InputActionType.Value || m_InitialStateCheck; }
        }

        public InputActionMap actionMap
        {
            get { return m_ActionMap; }
        }

        public ReadOnlyArray<InputBinding> bindings
        {
            get { return new ReadOnlyArray<InputBinding>(m_Bindings); }
        }

        public bool enabled
        {
            get { return m_Enabled; }
        }

        public void Enable()
        {
            if (m_Enabled)
            {
                return;
            }
            InputSystem.EnsureInitialized();
            m_Enabled = true;
            m_Phase = InputActionPhase.Waiting;
            m_Value = null;
            m_ActiveControl = null;
            m_Pressed = false;
            m_Driving = null;
            m_CurrentInteraction = null;
            m_Resolved = false;
            EnsureResolved();
            foreach (BindingEntry entry in m_Entries)
            {
                SetBaseline(entry);
            }
            InputSystem.s_EnabledActions.Add(this);
            InputSystem.MarkDirty();
        }

        public void Disable()
        {
            if (!m_Enabled)
            {
                return;
            }
            if (m_Phase == InputActionPhase.Started || m_Phase == InputActionPhase.Performed)
            {
                ChangePhase(InputActionPhase.Canceled, null, m_ActiveControl);
            }
            m_Enabled = false;
            m_Phase = InputActionPhase.Disabled;
            m_Value = null;
            m_ActiveControl = null;
            m_Pressed = false;
            InputSystem.s_EnabledActions.Remove(this);
        }

        public TValue ReadValue<TValue>()
            where TValue : struct
        {
            return ConvertValue<TValue>(m_Enabled ? m_Value : null, m_ActiveControl, this);
        }

        public bool IsPressed()
        {
            return m_Enabled && m_Pressed;
        }

        public bool IsInProgress()
        {
            return m_Enabled && (m_Phase == InputActionPhase.Started || m_Phase == InputActionPhase.Performed);
        }

        public bool WasPressedThisFrame()
        {
            return m_Enabled && m_PressedFrame == Time.frameCount;
        }

        public bool WasReleasedThisFrame()
        {
            return m_Enabled && m_ReleasedFrame == Time.frameCount;
        }

        /// <summary>
        /// Lists each binding's effective path in brackets, e.g.
        /// "Gameplay/Jump[&lt;Keyboard&gt;/space]". Unity's ToString lists the paths of the
        /// controls the action has resolved instead, so unresolved bindings read differently there.
        /// </summary>
        public override string ToString()
        {
            StringBuilder text = new StringBuilder();
            if (m_ActionMap != null)
            {
                text.Append(m_ActionMap.name).Append('/');
            }
            text.Append(m_Name ?? "<Unnamed>");
            if (m_Bindings.Length > 0)
            {
                text.Append('[');
                for (int i = 0; i < m_Bindings.Length; i++)
                {
                    if (i > 0)
                    {
                        text.Append(',');
                    }
                    text.Append(m_Bindings[i].effectivePath);
                }
                text.Append(']');
            }
            return text.ToString();
        }

        internal static TValue ConvertValue<TValue>(object value, InputControl control, InputAction action)
            where TValue : struct
        {
            if (value == null)
            {
                return default(TValue);
            }
            if (value is TValue typed)
            {
                return typed;
            }
            if (typeof(TValue) == typeof(double) && value is float f)
            {
                return (TValue)(object)(double)f;
            }
            throw new InvalidOperationException("Cannot read value of type '" + typeof(TValue).Name + "' from control '"
                + (control != null ? control.path : "<none>") + "' bound to action '" + action + "' (value type is '" + value.GetType().Name + "')");
        }

        /// <summary>
        /// This context has no constructor, so every instance holds default fields: performed is
        /// false, valueType is null and ReadValue gives default(TValue). Unity's context also
        /// offers started, canceled, phase, action, control, time, duration and interaction, and is
        /// filled from the action's state when a callback runs.
        /// </summary>
        public struct CallbackContext
        {
            private readonly InputAction m_Action;
            private readonly InputControl m_Control;
            private readonly InputActionPhase m_Phase;
            private readonly object m_Value;
            private readonly double m_Time;

            public bool performed
            {
                get { return m_Phase == InputActionPhase.Performed; }
            }

            public Type valueType
            {
                get
                {
                    if (m_Value != null)
                    {
                        return m_Value.GetType();
                    }
                    return m_Control != null ? m_Control.valueType : null;
                }
            }

            public TValue ReadValue<TValue>()
                where TValue : struct
            {
                return ConvertValue<TValue>(m_Value, m_Control, m_Action);
            }

            public override string ToString()
            {
                return "{ action=" + m_Action + " phase=" + m_Phase + " time=" + m_Time + " control=" + m_Control + " value=" + m_Value + " }";
            }
        }
    }
}
