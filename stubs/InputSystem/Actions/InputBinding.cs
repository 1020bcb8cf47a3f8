// Stand-in for UnityEngine.InputSystem.InputBinding: a binding's path, groups, interactions and processors, with its runtime override.
using System;
using System.Text;

namespace UnityEngine.InputSystem
{
    [Serializable]
    public struct InputBinding : IEquatable<InputBinding>
    {
        public const char Separator = ';';

        [Flags]
        public enum DisplayStringOptions
        {
            DontUseShortDisplayNames = 1 << 0,
            DontOmitDevice = 1 << 1,
            DontIncludeInteractions = 1 << 2,
            IgnoreBindingOverrides = 1 << 3
        }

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

        public string name
        {
            get { return m_Name; }
            set { m_Name = value; }
        }

        public Guid id
        {
            get { Guid value; return Guid.TryParse(m_Id, out value) ? value : Guid.Empty; }
            set { m_Id = value.ToString(); }
        }

        public string path
        {
            get { return m_Path; }
            set { m_Path = value; }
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

        public string interactions
        {
            get { return m_Interactions; }
            set { m_Interactions = value; }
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

        public string processors
        {
            get { return m_Processors; }
            set { m_Processors = value; }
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
            set { m_Groups = value; }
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

        // Used as a mask: every field set here must match the binding (groups: any one of the groups).
        public bool Matches(InputBinding binding)
        {
            if (m_Name != null && !string.Equals(m_Name, binding.m_Name, StringComparison.OrdinalIgnoreCase))
            {
                return false;
            }
            if (!string.IsNullOrEmpty(m_Id) && id != binding.id)
            {
                return false;
            }
            if (m_Path != null && !string.Equals(m_Path, binding.m_Path, StringComparison.OrdinalIgnoreCase)
                && !string.Equals(m_Path, binding.effectivePath, StringComparison.OrdinalIgnoreCase))
            {
                return false;
            }
            if (m_Action != null && !ActionNameMatches(m_Action, binding.m_Action))
            {
                return false;
            }
            if (m_Groups != null && !GroupsIntersect(m_Groups, binding.m_Groups))
            {
                return false;
            }
            return true;
        }

        public string ToDisplayString(DisplayStringOptions options = 0, InputControl control = null)
        {
            string bindingPath = (options & DisplayStringOptions.IgnoreBindingOverrides) != 0 ? m_Path : effectivePath;
            InputControlPath.HumanReadableStringOptions pathOptions = InputControlPath.HumanReadableStringOptions.None;
            if ((options & DisplayStringOptions.DontOmitDevice) == 0)
            {
                pathOptions |= InputControlPath.HumanReadableStringOptions.OmitDevice;
            }
            if ((options & DisplayStringOptions.DontUseShortDisplayNames) == 0)
            {
                pathOptions |= InputControlPath.HumanReadableStringOptions.UseShortNames;
            }
            string text = InputControlPath.ToHumanReadableString(bindingPath, pathOptions, control);
            if ((options & DisplayStringOptions.DontIncludeInteractions) == 0)
            {
                string prefix = InteractionPrefix((options & DisplayStringOptions.IgnoreBindingOverrides) != 0 ? m_Interactions : effectiveInteractions);
                if (prefix != null && text.Length > 0)
                {
                    text = prefix + " " + text;
                }
            }
            return text;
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

        public static bool operator ==(InputBinding left, InputBinding right)
        {
            return left.Equals(right);
        }

        public static bool operator !=(InputBinding left, InputBinding right)
        {
            return !left.Equals(right);
        }

        internal static bool GroupsIntersect(string mask, string groups)
        {
            if (string.IsNullOrEmpty(mask))
            {
                return true;
            }
            if (string.IsNullOrEmpty(groups))
            {
                return false;
            }
            foreach (string wanted in mask.Split(Separator))
            {
                foreach (string group in groups.Split(Separator))
                {
                    if (string.Equals(wanted.Trim(), group.Trim(), StringComparison.OrdinalIgnoreCase))
                    {
                        return true;
                    }
                }
            }
            return false;
        }

        // "Jump" matches "Jump" and "Player/Jump".
        internal static bool ActionNameMatches(string wanted, string actual)
        {
            if (actual == null)
            {
                return false;
            }
            if (string.Equals(wanted, actual, StringComparison.OrdinalIgnoreCase))
            {
                return true;
            }
            int slash = wanted.LastIndexOf('/');
            int actualSlash = actual.LastIndexOf('/');
            string wantedName = slash >= 0 ? wanted.Substring(slash + 1) : wanted;
            string actualName = actualSlash >= 0 ? actual.Substring(actualSlash + 1) : actual;
            return (slash < 0 || actualSlash < 0) && string.Equals(wantedName, actualName, StringComparison.OrdinalIgnoreCase);
        }

        private static string InteractionPrefix(string interactionList)
        {
            if (string.IsNullOrEmpty(interactionList))
            {
                return null;
            }
            NameAndParameters first = NameAndParameters.ParseList(interactionList)[0];
            if (string.Equals(first.name, "Hold", StringComparison.OrdinalIgnoreCase))
            {
                return "Hold";
            }
            if (string.Equals(first.name, "Tap", StringComparison.OrdinalIgnoreCase))
            {
                return "Tap";
            }
            return null;
        }
    }
}
