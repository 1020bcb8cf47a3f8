/*
 * Turns on a flashback look when the first argument of the "Dialogue" command is "Past": it
 * requests Flashback post-processing at the configured weight and fades flashbackGroup in, both
 * over duration. The reverse runs when dialogue completes its fade or the object is disabled, and
 * activePP keeps the reset from running twice.
 */
using DG.Tweening;
using UnityEngine;

public class DialogueFlashback : MonoBehaviour
{
    [SerializeField]
    private DialogueCommandController commandCtrl;
    [SerializeField]
    private DialogueRunner dialogueRunner;
    [SerializeField]
    private float duration;
    [SerializeField]
    private float weight;
    private const string PAST = "Past";
    private bool activePP;
    /// <summary>
    /// Set in OnApplicationQuit, which Unity calls before OnDisable at shutdown, so the reset is
    /// skipped while quitting.
    /// </summary>
    private bool quit;
    [SerializeField]
    private CanvasGroup flashbackGroup;

    void Start()
    {
        commandCtrl.AddCommandHandler("Dialogue", SetDialogueColor);
        EventManager.StartListening(EventName.OnDialogueCompleteFade, ResetPP);
    }

    void SetDialogueColor(string[] str)
    {
        if (str.Length == 0)
            return;

        // Trims the argument, so "Past" padded with spaces still matches.
        SetDialogueBox(str[0].Trim());
    }

    void SetDialogueBox(string key)
    {
        if(key == PAST)
        {
            PostProcessingRequest param = new PostProcessingRequest(PostProcessingType.Flashback, weight, duration);
            EventManager<PostProcessingRequest>.TriggerEvent(EventName.OnCallPostProcessingChange, param);

            flashbackGroup?.DOFade(1, duration).SetEase(Ease.Linear);
            activePP = true;
        }
    }

    void ResetPP()
    {
        if (activePP)
        {
            // A weight of 0 over the same duration reverses the effect.
            PostProcessingRequest param = new PostProcessingRequest(PostProcessingType.Flashback, 0, duration);
            EventManager<PostProcessingRequest>.TriggerEvent(EventName.OnCallPostProcessingChange, param);

            flashbackGroup?.DOFade(0, duration).SetEase(Ease.Linear);
            activePP = false;
        }
    }

    private void OnDisable()
    {
        if (!quit)
            ResetPP();
    }

    void OnApplicationQuit()
    {
        quit = true;
    }

    private void OnDestroy()
    {
        EventManager.StopListening(EventName.OnDialogueCompleteFade, ResetPP);
    }
}
