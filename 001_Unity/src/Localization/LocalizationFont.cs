using System;
using TMPro;

namespace Localization
{
    /// <summary>
    /// The font used for one language.
    /// </summary>
    [Serializable]
    public class LocalizationFont
    {
        public LanguageType Language;
        public TMP_FontAsset Font;
    }
}
