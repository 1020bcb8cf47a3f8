// Stand-in for UnityEngine.UI.ToggleGroup: of its enabled toggles at most one is on (exactly one unless allowSwitchOff).
using System.Collections.Generic;
using UnityEngine.EventSystems;

namespace UnityEngine.UI
{
    public class ToggleGroup : UIBehaviour
    {
        [SerializeField]
        private bool m_AllowSwitchOff;

        private readonly List<Toggle> toggles = new List<Toggle>();

        public bool allowSwitchOff
        {
            get { return m_AllowSwitchOff; }
            set { m_AllowSwitchOff = value; }
        }

        internal void RegisterToggle(Toggle toggle)
        {
            if (!toggles.Contains(toggle))
            {
                toggles.Add(toggle);
            }
        }

        internal void UnregisterToggle(Toggle toggle)
        {
            toggles.Remove(toggle);
        }

        // Switches every other toggle of the group off.
        internal void NotifyToggleOn(Toggle toggle, bool sendCallback)
        {
            // Unity's ToggleGroup throws ArgumentException when the toggle is not registered with
            // the group, but this stub switches the others off anyway.
            foreach (Toggle other in toggles.ToArray())
            {
                if (other == toggle)
                {
                    continue;
                }
                if (sendCallback)
                {
                    other.isOn = false;
                }
                else
                {
                    other.SetIsOnWithoutNotify(false);
                }
            }
        }

        internal bool AnyTogglesOn()
        {
            return toggles.Exists(t => t != null && t.isOn);
        }

        private void EnsureValidState()
        {
            toggles.RemoveAll(t => t == null);
            if (!m_AllowSwitchOff && !AnyTogglesOn() && toggles.Count != 0)
            {
                toggles[0].isOn = true;
                NotifyToggleOn(toggles[0], true);
            }
            Toggle firstOn = toggles.Find(t => t.isOn);
            if (firstOn != null)
            {
                NotifyToggleOn(firstOn, true);
            }
        }

        protected override void Start()
        {
            EnsureValidState();
            base.Start();
        }

        protected override void OnEnable()
        {
            EnsureValidState();
            base.OnEnable();
        }
    }
}
