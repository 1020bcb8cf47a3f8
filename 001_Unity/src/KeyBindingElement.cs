/*
 * Shows one action's current binding as a glyph or text and lets the player start rebinding it.
 * Init stores the action data and asset and draws the row. The owning controller subscribes to
 * OnBindingStart, which BindingStart raises when the row is pressed, and it calls OnBindingEnd
 * once the rebind finishes. UpdateUI can run again at any time to redraw from the asset's current
 * binding.
 */
using System;
using Localization;
using Steamworks;
using TMPro;
using UnityEngine;
using UnityEngine.Events;
using UnityEngine.InputSystem;
using UnityEngine.UI;
using Antique.Utils.Extensions;

public class KeyBindingElement : MonoBehaviour
{
    [SerializeField]
    private LocalizedText actionText;
    [SerializeField]
    private TMP_Text keyText;

    [SerializeField]
    private bool isControllerBinding;

    private ActionMap keyBindingData;
    private InputActionAsset asset;

    public Action<KeyBindingElement> OnBindingStart { get; set; }
    public string ActionName { get { return keyBindingData.actionType.ToString(); } }
    public ActionMap Data { get { return keyBindingData; } }

    private bool isGamePad;

    [SerializeField]
    private UnityEvent onBindingStart;
    [SerializeField]
    private UnityEvent onBindingEnd;


    [SerializeField]
    private Selectable selectable;
    public Selectable Selectable { get { return selectable; } }

    [SerializeField]
    private RectTransform space;
    [SerializeField]
    private RectTransform panel;

    public void Init(ActionMap data, InputActionAsset asset, string l10nKey, bool isGamePad)
    {
        this.asset = asset;
        this.isGamePad = isGamePad;
        keyBindingData = data;
        actionText.Key = l10nKey;
        UpdateUI();
    }

    /// <summary>
    /// asset is set only by Init, so an enable that comes before Init skips the redraw, which needs
    /// both the asset and keyBindingData.
    /// </summary>
    private void OnEnable()
    {
        if (asset != null)
        {
            UpdateUI();
        }
    }

    public void UpdateUI()
    {
        // effectivePath includes any override, so after a rebind the new control is drawn.
        // keyBindingData.index picks which of the action's bindings this row shows.
        string path = asset.FindAction(keyBindingData.actionName).bindings[keyBindingData.index].effectivePath;
        keyText.text = GlyphManager.GetReadableString(path, "000000");

        // The Steam Deck replacement applies only to rows flagged isControllerBinding, and only
        // when Steam is initialized.
        if (isControllerBinding && SteamManager.Initialized)
        {
            if (SteamUtils.IsSteamRunningOnSteamDeck())
            {
                keyText.text = keyText.text.ChangeToSteamdeckIcons();
            }
        }
    }

    public void OnBindingEnd()
    {
        onBindingEnd?.Invoke();
    }

    /// <summary>
    /// 누르는 일반적인 동작에 대해서 실행될 함수입니다.
    /// </summary>
    public void BindingStart()
    {
        // A row built for the other device type ignores presses. For example, a gamepad row
        // pressed while InputManager reports keyboard input does nothing.
        if (isGamePad != MonoSingleton<InputManager>.Instance.IsGamePad) return;
        OnBindingStart?.Invoke(this);
        onBindingStart?.Invoke();
    }

    public void SetSpace()
    {
        if (space == null) return;

        space.gameObject.SetActive(true);
        // For example, a panel 800 wide with a space 40 wide becomes 760 wide. Each call subtracts
        // the width again.
        float spaceWidth = space.sizeDelta.x;
        panel.sizeDelta = new Vector2(panel.sizeDelta.x - spaceWidth, panel.sizeDelta.y);
    }
}
