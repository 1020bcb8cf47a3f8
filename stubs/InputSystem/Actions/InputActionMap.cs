// Stand-in for UnityEngine.InputSystem.InputActionMap: a named set of actions enabled and searched together.
using System;

namespace UnityEngine.InputSystem
{
    [Serializable]
    public sealed class InputActionMap
    {
        [SerializeField] private string m_Name;
        [SerializeField] private string m_Id;
        [SerializeField] internal InputAction[] m_Actions = new InputAction[0];

        [NonSerialized] internal InputActionAsset m_Asset;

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
            // An empty m_Id gives Guid.Empty in this stub, while Unity's InputActionMap makes and
            // keeps a new id instead.
            get
            {
                Guid value;
                return Guid.TryParse(m_Id, out value) ? value : Guid.Empty;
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

        public void Enable()
        {
            FixUp();
            foreach (InputAction action in m_Actions)
            {
                action.Enable();
            }
        }

        public void Disable()
        {
            FixUp();
            foreach (InputAction action in m_Actions)
            {
                action.Disable();
            }
        }

        public override string ToString()
        {
            return (m_Asset != null ? m_Asset.name + ":" : string.Empty) + m_Name;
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
