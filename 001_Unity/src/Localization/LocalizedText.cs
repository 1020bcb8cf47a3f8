using TMPro;
using UnityEngine;

namespace Localization
{
    /// <summary>
    /// Shows the text of its key in the current language, again whenever the key or the language
    /// changes. With HasKey off, the text is left to whoever sets it.
    /// </summary>
    public class LocalizedText : MonoBehaviour
    {
        [SerializeField] private string key;
        [SerializeField] private bool hasKey = true;
        [SerializeField] private LocalizationFontInfo fontInfo;

        private TMP_Text tmp;

        public TMP_Text TMP
        {
            get
            {
                if (tmp == null)
                {
                    tmp = GetComponent<TMP_Text>();
                }
                return tmp;
            }
        }

        public string Key
        {
            get => key;
            set
            {
                key = value;
                Localize();
            }
        }

        public bool HasKey
        {
            get => hasKey;
            set => hasKey = value;
        }

        private void OnEnable()
        {
            LocalizationManager.Instance.OnLanguageChanged.AddListener(Localize);
            Localize();
        }

        private void OnDisable()
        {
            LocalizationManager.Instance?.OnLanguageChanged.RemoveListener(Localize);
        }

        public void UpdateText(string key, LanguageType language)
        {
            TMP.text = LocalizationManager.Instance.GetString(key, language);
            if (fontInfo != null)
            {
                TMP.font = fontInfo.GetFont(language);
            }
        }

        public void ChangeFont(LocalizationFontInfo info)
        {
            fontInfo = info;
            TMP.font = info.GetFont();
        }

        /// <summary>
        /// Until the manager has picked the language (its Start), there is nothing to show; its
        /// OnLanguageChanged then localizes the text.
        /// </summary>
        private void Localize()
        {
            if (hasKey && LocalizationManager.Instance.CurrentLanguage != LanguageType.None)
            {
                UpdateText(key, LocalizationManager.Instance.CurrentLanguage);
            }
        }
    }
}
