/*
 * One selectable entry in the language list. Init stores the language and writes the
 * option_languageSelect string in that language with that language's font, so each entry is
 * labelled in its own language. Pressing the entry forwards its language to OnClicked, and pointer
 * enter and exit switch the hover visual.
 */
using InHouse.UILibrary.Runtime.OnOff;
using Localization;
using System;
using TMPro;
using UnityEngine;
using UnityEngine.EventSystems;
using UnityEngine.UI;

public class LanguageItem : MonoBehaviour, IPointerEnterHandler, IPointerExitHandler
{
    [SerializeField]
    private TMP_Text text;
    [SerializeField]
    private OnOffBase hoverOnOff;
    [SerializeField]
    private LocalizationFontInfo localizationFonts;
    private LanguageType languageType;
    public Action<LanguageType> OnClicked { get; internal set; }

    public LanguageType LanguageType { get { return languageType; } }
    const string LANGUAGE_SELECT_KEY = "option_languageSelect";

    [SerializeField]
    private Selectable selectable;
    public Selectable Selectable { get { return selectable; } }

    public void Init(LanguageType languageType)
    {
        this.languageType = languageType;

        text.font = localizationFonts.GetFont(languageType);
        text.text = LocalizationManager.Instance.GetString(LANGUAGE_SELECT_KEY, languageType);
    }

    public void OnPressButton()
    {
        // LanguageDropDown sets OnClicked; if it is unset, pressing does nothing.
        OnClicked?.Invoke(languageType);
    }

    public void OnPointerEnter(PointerEventData eventData)
    {
        hoverOnOff.On();
    }

    public void OnPointerExit(PointerEventData eventData)
    {
        hoverOnOff.Off();
    }
}
