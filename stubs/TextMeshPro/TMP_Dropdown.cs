// Stand-in for TMPro.TMP_Dropdown: its options and selected value, raising onValueChanged and showing the caption.
using System;
using System.Collections.Generic;
using UnityEngine;
using UnityEngine.Events;
using UnityEngine.UI;

namespace TMPro
{
    public class TMP_Dropdown : Selectable
    {
        [Serializable]
        public class OptionData
        {
            [SerializeField]
            private string m_Text;

            public OptionData()
            {
            }

            public OptionData(string text)
            {
                m_Text = text;
            }

            public string text
            {
                get { return m_Text; }
                set { m_Text = value; }
            }
        }

        [Serializable]
        public class DropdownEvent : UnityEvent<int>
        {
        }

        [SerializeField]
        private TMP_Text m_CaptionText;

        [SerializeField]
        private List<OptionData> m_Options = new List<OptionData>();

        [SerializeField]
        private int m_Value;

        [SerializeField]
        private DropdownEvent m_OnValueChanged = new DropdownEvent();

        public List<OptionData> options
        {
            get { return m_Options; }
            set
            {
                m_Options = value ?? new List<OptionData>();
                RefreshShownValue();
            }
        }

        public DropdownEvent onValueChanged
        {
            get { return m_OnValueChanged; }
            set { m_OnValueChanged = value; }
        }

        // Clamped to the options; nothing happens when it is unchanged or there are no options.
        public int value
        {
            get { return m_Value; }
            set { SetValue(value, true); }
        }

        private void SetValue(int newValue, bool sendCallback)
        {
            if (newValue == m_Value || m_Options.Count == 0)
            {
                return;
            }
            m_Value = Mathf.Clamp(newValue, 0, m_Options.Count - 1);
            RefreshShownValue();
            if (sendCallback)
            {
                m_OnValueChanged.Invoke(m_Value);
            }
        }

        public void AddOptions(List<string> options)
        {
            foreach (string option in options)
            {
                m_Options.Add(new OptionData(option));
            }
            RefreshShownValue();
        }

        // Shows the selected option's text in the caption.
        public void RefreshShownValue()
        {
            if (m_CaptionText == null)
            {
                return;
            }
            if (m_Options.Count > 0)
            {
                m_CaptionText.text = m_Options[Mathf.Clamp(m_Value, 0, m_Options.Count - 1)].text ?? string.Empty;
            }
            else
            {
                m_CaptionText.text = string.Empty;
            }
        }
    }
}
