/*
 * Restyles the dialogue box when the "Dialogue" command names an entry in dialogueBoxes, applying
 * that entry's color and sprite to the image and its font to the line text. When dialogue
 * completes its fade, the box goes back to the entry named "Default".
 */
using System;
using System.Collections.Generic;
using Localization;
using UnityEngine;
using UnityEngine.UI;

public class DialogueBox : MonoBehaviour
{
    [Serializable]
    public struct DialogueBoxData
    {
        [SerializeField]
        private Color color;
        [SerializeField]
        private Sprite sprite;
        [SerializeField]
        private LocalizationFontInfo fontInfo;

        public readonly Color Color => color;
        public readonly Sprite Sprite => sprite;
        public readonly LocalizationFontInfo FontInfo => fontInfo;
    }

    [Serializable]
    public struct DialogueBoxPair
    {
        public string name;
        public DialogueBoxData data;
    }

    [SerializeField]
    private DialogueCommandController commandCtrl;
    [SerializeField]
    private DialogueRunner dialogueRunner;
    [SerializeField]
    private Image image;
    [SerializeField]
    private LocalizedText dialogueLine;
    [SerializeField]
    private List<DialogueBoxPair> dialogueBoxes;

    void Start()
    {
        // The image starts white until a command applies a style.
        image.color = Color.white;
        commandCtrl.AddCommandHandler("Dialogue", SetDialogueColor);
        EventManager.StartListening(EventName.OnDialogueCompleteFade, ResetDialogueBoxColor);
    }

    void SetDialogueColor(string[] str)
    {
        if (str.Length == 0)
            return;

        SetDialogueBox(str[0]);
    }

    void SetDialogueBox(string key)
    {
        // Find on a list of structs returns a default pair when no name matches, and its Sprite is
        // null, so unknown keys and entries without a sprite leave the box unchanged.
        DialogueBoxPair pair = dialogueBoxes.Find(x => x.name == key);
        if (pair.data.Sprite == null)
            return;

        image.color = pair.data.Color;
        image.sprite = pair.data.Sprite;
        dialogueLine.ChangeFont(pair.data.FontInfo);
    }

    void ResetDialogueBoxColor()
    {
        // This needs an entry named "Default" that has a sprite; without one the reset does
        // nothing.
        SetDialogueBox("Default");
    }

    private void OnDestroy()
    {
        EventManager.StopListening(EventName.OnDialogueCompleteFade, ResetDialogueBoxColor);
    }
}
