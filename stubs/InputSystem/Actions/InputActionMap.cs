// Stand-in for UnityEngine.InputSystem.InputActionMap: a named set of actions enabled and searched together.
using System;
using System.Collections;
using System.Collections.Generic;
using UnityEngine.InputSystem.Utilities;

namespace UnityEngine.InputSystem
{
    [Serializable]
    public sealed class InputActionMap : IInputActionCollection2
    {
        [SerializeField] private string m_Name;
        [SerializeField] private string m_Id;
        [SerializeField] internal InputAction[] m_Actions = new InputAction[0];
        [SerializeField] internal InputBinding[] m_UnassignedBindings = new InputBinding[0];

        [NonSerialized] internal InputActionAsset m_Asset;
        [NonSerialized] internal InputBinding? m_BindingMask;
        [NonSerialized] internal InputDevice[] m_Devices;

        public event Action<InputAction.CallbackContext> actionTriggered;

        public InputActionMap()
        {
            m_Id = Guid.NewGuid().ToString();
        }

        public InputActionMap(string name)
            : this()
        {
            m_Name = name;
        }

        public string name
        {
            get { return m_Name; }
        }

        public Guid id
        {
            get
            {
                Guid value;
                return Guid.TryParse(m_Id, out value) ? value : Guid.Empty;
            }
        }

        public InputActionAsset asset
        {
            get { return m_Asset; }
        }

        public ReadOnlyArray<InputAction> actions
        {
            get
            {
                FixUp();
                return new ReadOnlyArray<InputAction>(m_Actions);
            }
        }

        // Each action's bindings in action order, then any binding that names no action of this map.
        public ReadOnlyArray<InputBinding> bindings
        {
            get { return new ReadOnlyArray<InputBinding>(AllBindings().ToArray()); }
        }

        IEnumerable<InputBinding> IInputActionCollection2.bindings
        {
            get { return AllBindings(); }
        }

        public bool enabled
        {
            get
            {
                foreach (InputAction action in m_Actions)
                {
                    if (action.enabled)
                    {
                        return true;
                    }
                }
                return false;
            }
        }

        public InputBinding? bindingMask
        {
            get { return m_BindingMask; }
            set
            {
                m_BindingMask = value;
                InputSystem.s_SettingsVersion++;
                InputSystem.MarkDirty();
            }
        }

        public ReadOnlyArray<InputDevice>? devices
        {
            get
            {
                if (m_Devices != null)
                {
                    return new ReadOnlyArray<InputDevice>(m_Devices);
                }
                return m_Asset != null ? m_Asset.devices : null;
            }
            set
            {
                m_Devices = value.HasValue ? value.Value.ToArray() : null;
                InputSystem.s_SettingsVersion++;
                InputSystem.MarkDirty();
            }
        }

        public ReadOnlyArray<InputControlScheme> controlSchemes
        {
            get { return m_Asset != null ? m_Asset.controlSchemes : new ReadOnlyArray<InputControlScheme>(new InputControlScheme[0]); }
        }

        public InputAction this[string actionNameOrId]
        {
            get
            {
                InputAction action = FindAction(actionNameOrId);
                if (action == null)
                {
                    throw new KeyNotFoundException("Cannot find action '" + actionNameOrId + "' in map '" + m_Name + "'");
                }
                return action;
            }
        }

        public InputAction FindAction(string actionNameOrId, bool throwIfNotFound = false)
        {
            if (actionNameOrId == null)
            {
                throw new ArgumentNullException(nameof(actionNameOrId));
            }
            FixUp();
            string wanted = actionNameOrId.Trim();
            Guid id;
            if (Guid.TryParse(wanted.Trim('{', '}'), out id))
            {
                foreach (InputAction action in m_Actions)
                {
                    if (action.id == id)
                    {
                        return action;
                    }
                }
            }
            int slash = wanted.IndexOf('/');
            if (slash >= 0)
            {
                if (!string.Equals(wanted.Substring(0, slash), m_Name, StringComparison.OrdinalIgnoreCase))
                {
                    return NotFound(actionNameOrId, throwIfNotFound);
                }
                wanted = wanted.Substring(slash + 1);
            }
            foreach (InputAction action in m_Actions)
            {
                if (string.Equals(action.name, wanted, StringComparison.OrdinalIgnoreCase))
                {
                    return action;
                }
            }
            return NotFound(actionNameOrId, throwIfNotFound);
        }

        public int FindBinding(InputBinding bindingMask, out InputAction action)
        {
            int index = 0;
            foreach (InputAction candidate in m_Actions)
            {
                foreach (InputBinding binding in candidate.m_Bindings)
                {
                    if (bindingMask.Matches(binding))
                    {
                        action = candidate;
                        return index;
                    }
                    index++;
                }
            }
            action = null;
            return -1;
        }

        public bool Contains(InputAction action)
        {
            return action != null && action.m_ActionMap == this;
        }

        public void Enable()
        {
            FixUp();
            foreach (InputAction action in m_Actions)
            {
                action.Enable();
            }
            InputSystem.RaiseActionChange(this, InputActionChange.ActionMapEnabled);
        }

        public void Disable()
        {
            FixUp();
            foreach (InputAction action in m_Actions)
            {
                action.Disable();
            }
            InputSystem.RaiseActionChange(this, InputActionChange.ActionMapDisabled);
        }

        public IEnumerator<InputAction> GetEnumerator()
        {
            FixUp();
            return ((IEnumerable<InputAction>)m_Actions).GetEnumerator();
        }

        IEnumerator IEnumerable.GetEnumerator()
        {
            return GetEnumerator();
        }

        public override string ToString()
        {
            return (m_Asset != null ? m_Asset.name + ":" : string.Empty) + m_Name;
        }

        internal void RaiseActionTriggered(InputAction.CallbackContext context)
        {
            Action<InputAction.CallbackContext> handler = actionTriggered;
            if (handler == null)
            {
                return;
            }
            foreach (Delegate d in handler.GetInvocationList())
            {
                try
                {
                    ((Action<InputAction.CallbackContext>)d)(context);
                }
                catch (Exception e)
                {
                    Debug.LogException(e);
                }
            }
        }

        internal void SetId(string id)
        {
            m_Id = id;
        }

        // After a copy made by Instantiate, the actions point back at their map again.
        internal void FixUp()
        {
            foreach (InputAction action in m_Actions)
            {
                if (action.m_ActionMap == null)
                {
                    action.m_ActionMap = this;
                }
            }
        }

        private List<InputBinding> AllBindings()
        {
            List<InputBinding> list = new List<InputBinding>();
            foreach (InputAction action in m_Actions)
            {
                list.AddRange(action.m_Bindings);
            }
            list.AddRange(m_UnassignedBindings);
            return list;
        }

        private InputAction NotFound(string name, bool throwIfNotFound)
        {
            if (throwIfNotFound)
            {
                throw new ArgumentException("No action '" + name + "' in map '" + m_Name + "'", nameof(name));
            }
            return null;
        }
    }
}
