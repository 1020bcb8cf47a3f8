/*
 * Plays a dialogue stored as numbered localization strings, "{name}1", "{name}2" and so on, each
 * of the form "Speaker: text <<Command ...>>". Each line's commands run once through the command
 * controller, its speaker is announced by event, and its text goes to the line view. The next line
 * plays only when the next button is pressed after the view reports the current line complete. The
 * first missing number ends the dialogue.
 */
using Localization;
using UnityEngine;
using System;
using System.Collections;
using System.Collections.Generic;
using System.Linq;
using UnityEngine.Events;

public class DialogueRunner : MonoBehaviour
{
    [SerializeField] LineView lineView;
    [SerializeField] DialogueCommandController commandCtrl;

    [SerializeField] UnityEvent onShowNextDialogue;
    
    /// <summary>
    /// Keyed by line index only; ResetDialogue clears it.
    /// </summary>
    private Dictionary<int, bool> visited = new Dictionary<int, bool>();

    public System.Action OnDialogueComplete {get; set;}

    int curIdx = -1;
    string curDialogue = "";
    public bool IsRunning {get; set;}

    public void StartDialogue(string dialogueName)
    {
        curIdx = 1;
        curDialogue = dialogueName;

        IEnumerator coroutine()
        {
            TriggerCommand();

            yield return new WaitForSeconds(1.3f);

            PlayLine();
        }
        StartCoroutine(coroutine());
        
        lineView.OnComplete = OnCompleteLine;
    }

    private void PlayLine()
    {
        var id = $"{curDialogue}{curIdx}";
        var content = LocalizationManager.Instance.GetString(id);

        // A string equal to its own key is treated as missing, as in NodeExists.
        if (!string.IsNullOrEmpty(content) && content != id)
        {
            var list = content.Split("<<");

            if (curIdx > 1)
            {
                onShowNextDialogue?.Invoke();
                TriggerCommand();
            }

            list = list[0].Split(':');

            if (list.Length > 1)
            {
                // Only the first colon separates the speaker: "Guide: Time: now" shows "Time:
                // now".
                var line = string.Join(":", list.Skip(1));
                
                lineView.StartLine(line.Trim(), id);
            }
            else
            {
                lineView.StartLine(list[0].Trim(), id);
            }            

            curIdx++;
        }
        else
        {
            // curIdx stays -1 until a dialogue starts, so no completion fires before then.
            if (curIdx != -1)
            {
                CompleteDialogue();
            }            
        }

        // Unsubscribing here means extra button presses are ignored until OnCompleteLine
        // subscribes again.
        EventManager.StopListening(EventName.OnPressDialogueNextButton, PlayLine);
    }

    void TriggerCommand()
    {
        TriggerCommand(curDialogue, curIdx);
    }

    public void TriggerCommand(string curDialogue, int curIdx)
    {
        // Returns early for an index already handled, so a line's commands and speaker event fire
        // once per dialogue.
        if (visited.ContainsKey(curIdx)) return;

        visited.Add(curIdx, true);

        var id = $"{curDialogue}{curIdx}";
        var content = LocalizationManager.Instance.GetString(id);

        commandCtrl.TriggerCommand(content);

        // The speaker is read from the full content; a line with no colon raises no speaker event.
        var characterName = content.Split(':');
        
        if (characterName.Length > 1)
        {
            EventManager<string>.TriggerEvent(EventName.OnDialogueCharacterChanged, characterName[0].Trim());
        }
    }

    public string GetContent(string key, int idx)
    {
        return LocalizationManager.Instance.GetString($"{key}{idx}");
    }

    void OnCompleteLine()
    {
        // Removing the listener first keeps a single subscription however many times a line
        // completes.
        EventManager.StopListening(EventName.OnPressDialogueNextButton, PlayLine);
        EventManager.StartListening(EventName.OnPressDialogueNextButton, PlayLine);
        EventManager.TriggerEvent(EventName.OnDialogueLineComplete);
    }

    public void PrepareDialogue()
    {
        StopAllCoroutines();

        lineView.OnComplete = null;
        lineView.ResetLine();
        
        EventManager.StopListening(EventName.OnSceneChangeStart, CompleteDialogue);
    }

    public void ResetDialogue()
    {
        StopAllCoroutines();
        
        lineView.ResetLine();
        lineView?.Complete();        
        lineView.OnComplete = null;

        IsRunning = false;

        visited.Clear();
    }

    public void CompleteDialogue()
    {
        StopAllCoroutines();
        // The callback runs before the reset, so the completion handler runs while IsRunning is
        // still true and the line view is not yet reset.
        OnDialogueComplete?.Invoke();
        ResetDialogue();
    }
    public bool NodeExists(string dialogueName)
    {
        var errStr = $"{dialogueName}";
        var content = LocalizationManager.Instance.GetString($"{dialogueName}");

        if (string.IsNullOrEmpty(content) || content == errStr)
        {
            return false;
        }
        
        return true;
    }

    private void OnDestroy()
    {
        EventManager.StopListening(EventName.OnPressDialogueNextButton, PlayLine);
    }
}
