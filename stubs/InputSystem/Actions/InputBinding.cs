// Stand-in for UnityEngine.InputSystem.InputBinding: a binding's path, groups, interactions and processors, with its runtime override.
using System;
using System.Text;

namespace UnityEngine.InputSystem
{
    [Serializable]
    public struct InputBinding : IEquatable<InputBinding>
    {
        [Flags]
        internal enum Flags
        {
            None = 0,
            Composite = 1 << 2,
            PartOfComposite = 1 << 3
        }

        [SerializeField] private string m_Name;
        [SerializeField] internal string m_Id;
        [SerializeField] private string m_Path;
        [SerializeField] private string m_Interactions;
        [SerializeField] private string m_Processors;
        [SerializeField] private string m_Groups;
        [SerializeField] private string m_Action;
        [SerializeField] internal Flags m_Flags;
        [NonSerialized] private string m_OverridePath;
        [NonSerialized] private string m_OverrideInteractions;
        [NonSerialized] private string m_OverrideProcessors;

        public InputBinding(string path, string action = null, string groups = null, string processors = null, string interactions = null, string name = null)
        {
            m_Path = path;
            m_Action = action;
            m_Groups = groups;
            m_Processors = processors;
            m_Interactions = interactions;
            m_Name = name;
            m_Id = null;
            m_Flags = Flags.None;
            m_OverridePath = null;
            m_OverrideInteractions = null;
            m_OverrideProcessors = null;
        }

        /// <summary>
        /// name, path and groups are read-only in this stub, while the Input System's InputBinding
        /// also lets each of the three be set.
        /// </summary>
        public string name
        {
            get { return m_Name; }
        }

        /// <summary>
        /// Read-only in this stub; the Input System's InputBinding id also has a setter.
        /// </summary>
        public Guid id
        {
            get { Guid value; return Guid.TryParse(m_Id, out value) ? value : Guid.Empty; }
        }

        public string path
        {
            get { return m_Path; }
        }

        public string overridePath
        {
            get { return m_OverridePath; }
            set { m_OverridePath = value; }
        }

        public string effectivePath
        {
            get { return m_OverridePath ?? m_Path; }
        }

        public string overrideInteractions
        {
            get { return m_OverrideInteractions; }
            set { m_OverrideInteractions = value; }
        }

        public string effectiveInteractions
        {
            get { return m_OverrideInteractions ?? m_Interactions; }
        }

        public string overrideProcessors
        {
            get { return m_OverrideProcessors; }
            set { m_OverrideProcessors = value; }
        }

        public string effectiveProcessors
        {
            get { return m_OverrideProcessors ?? m_Processors; }
        }

        public string groups
        {
            get { return m_Groups; }
        }

        public string action
        {
            get { return m_Action; }
            set { m_Action = value; }
        }

        public bool isComposite
        {
            get { return (m_Flags & Flags.Composite) != 0; }
            set { m_Flags = value ? m_Flags | Flags.Composite : m_Flags & ~Flags.Composite; }
        }

        public bool isPartOfComposite
        {
            get { return (m_Flags & Flags.PartOfComposite) != 0; }
            set { m_Flags = value ? m_Flags | Flags.PartOfComposite : m_Flags & ~Flags.PartOfComposite; }
        }

        public bool hasOverrides
        {
            get { return m_OverridePath != null || m_OverrideInteractions != null || m_OverrideProcessors != null; }
        }

        public override string ToString()
        {
            StringBuilder text = new StringBuilder();
            if (!string.IsNullOrEmpty(m_Action))
            {
                text.Append(m_Action).Append(':');
            }
            text.Append(effectivePath);
            if (!string.IsNullOrEmpty(m_Groups))
            {
                text.Append('[').Append(m_Groups).Append(']');
            }
            return text.ToString();
        }

        public bool Equals(InputBinding other)
        {
            return string.Equals(effectivePath, other.effectivePath, StringComparison.OrdinalIgnoreCase)
                && string.Equals(effectiveInteractions, other.effectiveInteractions, StringComparison.OrdinalIgnoreCase)
                && string.Equals(effectiveProcessors, other.effectiveProcessors, StringComparison.OrdinalIgnoreCase)
                && string.Equals(m_Groups, other.m_Groups, StringComparison.OrdinalIgnoreCase)
                && string.Equals(m_Action, other.m_Action, StringComparison.OrdinalIgnoreCase);
        }

        public override bool Equals(object obj)
        {
            return obj is InputBinding other && Equals(other);
        }

        public override int GetHashCode()
        {
            return (effectivePath ?? string.Empty).ToLowerInvariant().GetHashCode();
        }
    }
}
