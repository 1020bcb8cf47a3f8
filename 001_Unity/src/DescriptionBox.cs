/*
 * Shows the localized info text for the currently selected antique and refreshes it when the
 * language changes. The key built by UpdateCurrentAntiqueInfo is kept, so the language listener
 * can look it up again.
 */
using System;
using Localization;
using TMPro;
using UnityEngine;
using UnityEngine.Events;

public class DescriptionBox : MonoBehaviour
{
    [SerializeField]
    private TMP_Text descriptionText;

    private string key;

    private void Start()
    {
        LocalizationManager.Instance.OnLanguageChanged.AddListener(OnLanguageChanged);
    }

    public void UpdateCurrentAntiqueInfo()
    {
        if (descriptionText == null)
        {
            return;
        }

        var curAntique = GameManager.Instance.SelectedAntique.antiqueName;
        // The key is "chapter_antique_" plus the lower-case antique name plus "_info", so an
        // antique named Vase gives chapter_antique_vase_info.
        key = "chapter_antique_" + curAntique.ToString().ToLowerInvariant() + "_info";
        string info = LocalizationManager.Instance.GetString(key);
        descriptionText.text = info;
    }

    private void OnLanguageChanged()
    {
        string info = LocalizationManager.Instance.GetString(key);
        descriptionText.text = info;
    }

    private void OnDestroy()
    {
        // The manager may already be destroyed at teardown, so removing the listener is guarded.
        if (LocalizationManager.Instance)
        {
            LocalizationManager.Instance.OnLanguageChanged.RemoveListener(OnLanguageChanged);
        }
    }
}
