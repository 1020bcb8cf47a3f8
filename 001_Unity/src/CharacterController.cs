/*
 * Shows, hides, places and changes the expression of dialogue characters, and keeps the two name
 * cards and the next-button colour in step with the current speaker. Awake indexes the inspector
 * list by each character's Name, registers the Emotion, Show and Hide script commands with the
 * command controller, records each character's starting side and resets everyone. From one frame
 * after Start begins, speaker-change events pick the speaker's card and show only that character.
 * The completed-fade event puts every character back to its default emotion and starting side,
 * hidden.
 */
using System;
using System.Collections;
using System.Collections.Generic;
using UnityEngine;

public class CharacterController : MonoBehaviour
{
    /// <summary>
    /// Keyed by DialogueCharacter.Name. Dictionary.Add throws if two listed characters share a
    /// name, and every command and event looks characters up by this exact, case-sensitive key.
    /// </summary>
    Dictionary<string, DialogueCharacter> characterDict = new Dictionary<string, DialogueCharacter>();        

    [SerializeField] DialogueCommandController runner;
    [SerializeField] List<DialogueCharacter> characterList;

    [SerializeField] Transform lPlace;
    [SerializeField] Transform rPlace;

    [SerializeField] NameCard nameCard_l;
    [SerializeField] NameCard nameCard_r;

    [SerializeField] DialogueNextButton nextButton;

    private const string NONE = "None";

    void Awake()
    {
        foreach (var character in characterList)
        {
            characterDict.Add(character.Name, character);
        }

        runner.AddCommandHandler("Emotion", ChangeEmotion);
        runner.AddCommandHandler("Show", ShowCharacter);
        runner.AddCommandHandler("Hide", HideCharacter);

        foreach (var kv in characterDict)
        {
            // FirstPos must be captured before ResetCharacter, which moves each character back to
            // FirstPos. Later Show commands change Pos but not FirstPos.
            kv.Value.UpdateFirstPos();
        }

        ResetCharacter();
    }

    IEnumerator Start()
    {
        // Subscriptions start one frame after Start begins rather than in Awake.
        yield return null;
        // Both handlers answer the same speaker event. This one drives the name cards and the
        // button colour, and UpdateCharacters decides which character is visible.
        EventManager<string>.StartListening(EventName.OnDialogueCharacterChanged, OnCharacterChanged);
        EventManager<string>.StartListening(EventName.OnDialogueCharacterChanged, UpdateCharacters);
        EventManager.StartListening(EventName.OnDialogueCompleteFade, OnDialogueComplete);
    }

    private void OnCharacterChanged(string key)
    {
        // Unknown speakers leave the cards untouched, so the NONE branch below is reached only
        // when the list holds a character whose Name is exactly "None".
        if (!characterDict.ContainsKey(key)) return;

        // For example, key "Guide" gives "dialogue_name_guide", which is handed to the name card
        // together with the character's colour.
        var name = $"dialogue_name_{key.ToLowerInvariant()}";
        var color = characterDict[key].NameTagColor;

        
        NameCard activeCard = null;
        NameCard inactiveCard = null;

        // The speaking card follows the side the character currently stands on: Left uses the left
        // card, and any other value uses the right one.
        if (characterDict[key].Pos == CharacterPos.Left)
        {
            activeCard = nameCard_l;
            inactiveCard = nameCard_r;
        }
        else
        {
            activeCard = nameCard_r; 
            inactiveCard = nameCard_l;   
        }
        
        if (key != NONE)
        {
            activeCard.SetActive(color, name);
            inactiveCard.SetInactive();
        }
        else
        {
            activeCard.SetInactive();
            inactiveCard.SetInactive();
        }

        // The next button takes the speaker's colour even when both cards were switched off.
        nextButton.SetColor(color);
    }

    private void ChangeEmotion(string[] param)
    {
        // param comes from a command such as "<<Emotion Guide Default>>", which arrives as
        // ["Guide", "Default"]: the character name, then the emotion name.
        if (!characterDict.ContainsKey(param[0])) return;

        characterDict[param[0]].ChangeEmotion(param[1]);
    }

    private void ShowCharacter(string[] name)
    {
        // Only reparents the character; whether it is visible is left to UpdateCharacters and
        // HideCharacter.
        if (!characterDict.ContainsKey(name[0])) return;

        // A missing side argument becomes an empty string, which SetPosition treats as Left.
        var pos = name.Length > 1 ? name[1] : "";
        SetPosition(characterDict[name[0]], pos);
    }

    private void UpdateCharacters(string name)
    {
        // Every character is hidden first, so at most one character is visible after a speaker
        // change.
        foreach(var kv in characterDict)
        {
            kv.Value.gameObject.SetActive(false);
        }

        // A speaker with no matching character also switches off both name cards.
        if (!characterDict.ContainsKey(name))
        {
            nameCard_r.SetInactive();
            nameCard_l.SetInactive();

            return;
        }

        characterDict[name].gameObject.SetActive(true);
    }

    private void SetPosition(DialogueCharacter character, string pos)
    {
        // Only the exact string "Right" selects the right side; "right", an empty string or any
        // other text places the character on the left.
        if(pos == "Right")
        {
            character.Pos = CharacterPos.Right;
            character.transform.SetParent(rPlace);
        }
        else
        {
            character.Pos = CharacterPos.Left;
            character.transform.SetParent(lPlace);
        }

        // Zeroing the anchored position after reparenting puts the character exactly on the anchor
        // of its new parent.
        character.RectTrn.anchoredPosition = Vector3.zero; 
    }

    private void HideCharacter(string[] name)
    {
        if (!characterDict.ContainsKey(name[0])) return;

        characterDict[name[0]].gameObject.SetActive(false);
    }

    private void ResetCharacter()
    {
        foreach(var kv in characterDict)
        {
            // ChangeEmotion takes a string, so the enum value is passed as its name.
            kv.Value.ChangeEmotion(EmotionType.Default.ToString());
            SetPosition(kv.Value, kv.Value.FirstPos.ToString());
            kv.Value.gameObject.SetActive(false);
        }
    }

    /// <summary>
    /// Runs on the completed-fade event that DialogueManager raises when a dialogue finishes,
    /// clearing the stage for the next one.
    /// </summary>
    private void OnDialogueComplete()
    {
        ResetCharacter();
        nameCard_l.SetInactive();
        nameCard_r.SetInactive();
    }

    private IEnumerator WaitCoroutine()
    {
        // Waits two seconds and then performs the same reset as OnDialogueComplete.
        yield return new WaitForSeconds(2.0f);

        ResetCharacter();
        nameCard_l.SetInactive();
        nameCard_r.SetInactive();
    }

    private void OnDestroy()
    {
        // Removes the three subscriptions made in Start.
        EventManager<string>.StopListening(EventName.OnDialogueCharacterChanged, OnCharacterChanged);
        EventManager<string>.StopListening(EventName.OnDialogueCharacterChanged, UpdateCharacters);
        EventManager.StopListening(EventName.OnDialogueCompleteFade, OnDialogueComplete);
    }
}
