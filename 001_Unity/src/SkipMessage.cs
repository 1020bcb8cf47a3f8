/*
 * Switches the skip prompt between keyboard-and-mouse wording and gamepad wording. On a Steam Deck
 * it writes the gamepad text, with Deck icons, directly every frame. Otherwise it changes the
 * LocalizedText key only when the input device changes, with keyMouseText recording which wording
 * is currently shown.
 */
using Localization;
using Steamworks;
using Antique.Utils.Extensions;
using TMPro;
using UnityEngine;

public class SkipMessage : MonoBehaviour
{
    [SerializeField]
    private TMP_Text text;
    [SerializeField]
    private LocalizedText localizedText;

    private const string SKIP_KEY = "result_skip";
    private const string SKIP_GAMEPAD_KEY = "result_skip_gamepad";

    private bool keyMouseText = true;

    private void Update()
    {
        if (SteamManager.Initialized && SteamUtils.IsSteamRunningOnSteamDeck())
        {
            // This path sets the text directly instead of going through localizedText, and it runs
            // again on every frame.
            text.text = LocalizationManager.Instance.GetString(SKIP_GAMEPAD_KEY).ChangeToSteamdeckIcons();
            keyMouseText = false;
            return;
        }
        
        if (keyMouseText && InputManager.Instance.IsGamePad)
        {
            localizedText.Key = SKIP_GAMEPAD_KEY;
            keyMouseText = false;
            return;
        }

        // Each branch returns once it has switched, so at most one change happens per frame.
        if (!keyMouseText && InputManager.Instance.IsMouse)
        {
            localizedText.Key = SKIP_KEY;
            keyMouseText = true;
            return;
        }
    }
}
