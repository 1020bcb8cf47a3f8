// Stand-in for UnityEngine.InputSystem.InputActionProperty and InputActionReference: an action held by a component, either its own or a reference to an asset's.
using System;

namespace UnityEngine.InputSystem
{
    [Serializable]
    public struct InputActionProperty
    {
        [SerializeField] private bool m_UseReference;
        [SerializeField] private InputAction m_Action;
        [SerializeField] private InputActionReference m_Reference;

        /// <summary>
        /// Unity's struct also has a constructor taking an InputActionReference; in this stub only
        /// serialized data sets the reference.
        /// </summary>
        public InputActionProperty(InputAction action)
        {
            m_UseReference = false;
            m_Action = action;
            m_Reference = null;
        }

        public InputAction action
        {
            get { return m_UseReference ? (m_Reference != null ? m_Reference.action : null) : m_Action; }
        }

        public InputActionReference reference
        {
            get { return m_UseReference ? m_Reference : null; }
        }
    }

    public class InputActionReference : ScriptableObject
    {
        [SerializeField] private InputActionAsset m_Asset;
        [SerializeField] private string m_ActionId;
        [NonSerialized] private InputAction m_Action;

        public InputAction action
        {
            get
            {
                if (m_Action == null && m_Asset != null && !string.IsNullOrEmpty(m_ActionId))
                {
                    m_Action = m_Asset.FindAction(m_ActionId);
                }
                return m_Action;
            }
        }

        public override string ToString()
        {
            return action != null ? action.ToString() : base.ToString();
        }
    }
}
