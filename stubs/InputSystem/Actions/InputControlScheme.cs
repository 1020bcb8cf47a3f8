// Stand-in for UnityEngine.InputSystem.InputControlScheme: a named binding group and the devices it needs.
using System;

namespace UnityEngine.InputSystem
{
    [Serializable]
    public struct InputControlScheme
    {
        [SerializeField] private string m_Name;
        [SerializeField] private string m_BindingGroup;
        [SerializeField] private DeviceRequirement[] m_DeviceRequirements;

        public InputControlScheme(string name, DeviceRequirement[] devices = null, string bindingGroup = null)
        {
            m_Name = name;
            m_BindingGroup = string.IsNullOrEmpty(bindingGroup) ? name : bindingGroup;
            m_DeviceRequirements = devices ?? new DeviceRequirement[0];
        }

        public string name
        {
            get { return m_Name; }
        }

        public string bindingGroup
        {
            get { return m_BindingGroup; }
        }

        public override string ToString()
        {
            return m_Name;
        }

        [Serializable]
        public struct DeviceRequirement
        {
            [SerializeField] private string m_ControlPath;
            [SerializeField] private bool m_Optional;
            [SerializeField] private bool m_Or;

            public string controlPath
            {
                get { return m_ControlPath; }
                set { m_ControlPath = value; }
            }

            public bool isOptional
            {
                get { return m_Optional; }
                set { m_Optional = value; }
            }

            public bool isOR
            {
                get { return m_Or; }
                set { m_Or = value; }
            }

            public override string ToString()
            {
                return m_ControlPath + (m_Optional ? " (optional)" : string.Empty);
            }
        }
    }
}
