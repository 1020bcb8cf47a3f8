/*
 * Opens and closes dialogues on the dialogue canvas. It checks that a dialogue's first line
 * exists, blocks input, fades the canvas in and starts the DialogueRunner; when the runner reports
 * completion, it fades the canvas out and resets everything. Cleaning start and finish events
 * choose a dialogue from the selected antique's name, using a "_s_" node on start and a "_c_" node
 * on finish, and the dialogue type chosen there sets the fade durations. A scene change ends any
 * running dialogue, and the type returns to Default after each dialogue finishes.
 */
using System;
using System.Collections;
using System.Collections.Generic;
using DG.Tweening;
using UnityEngine;

public class DialogueManager : MonoSingleton_Destroy<DialogueManager>
{
    public bool AutoStart => autoStart;

    private DialogueRunner dialogueRunner;

    [SerializeField] private bool dialogueActive = true;
    [SerializeField] private bool autoStart = true;
    
    [SerializeField] private float startDialoguePreDelay = 0.75f;
    [SerializeField] private float clearDialogueDelay = 1f;

    [SerializeField] private DialogueCommandController cmdCtrl;
    [SerializeField] private CanvasGroup dialogueCanvas;

    [SerializeField] private GameObject blockCanvas;
    [SerializeField] private List<SceneType> activeScenes;

    [SerializeField] private List<DialogueVisual> dialogueVisualData;
    
    private DialogueType dialogueType = DialogueType.Default;
    
    void Awake()
    {
        dialogueRunner = GetComponent<DialogueRunner>();
        // The runner calls this back when it runs out of lines.
        dialogueRunner.OnDialogueComplete += OnCompleteDialogue;

        // The canvas starts inactive and fully transparent; StartDialogue reactivates it and the
        // fade raises the alpha.
        dialogueCanvas.gameObject.SetActive(false);
        blockCanvas.gameObject.SetActive(false);
        dialogueCanvas.alpha = 0f;
    }

    void Start()
    {
        // A component that is not the current singleton instance adds no listeners.
        if (instance != this) return;

        // With autoStart off, cleaning events start no dialogue, and only the scene-change
        // listener is added.
        if (autoStart)
        {
            EventManager<AntiqueData>.StartListening(EventName.OnStartClean, OnStartCleaning);
            EventManager.StartListening(EventName.OnFinishClearAnimation, OnFinishCleaning);
        }        
        
        EventManager<SceneType>.StartListening(EventName.OnSceneChangeStart, SetActiveSelf);
    }

    [RuntimeInitializeOnLoadMethod(RuntimeInitializeLoadType.SubsystemRegistration)]
    private static void InitStatic()
    {
        // Clears the static shuttingDown flag at subsystem registration, before any scene loads.
        shuttingDown = false;
    }

    private void Play(string dialogueName)
    {
        dialogueRunner.StartDialogue(dialogueName);
        EventManager.TriggerEvent(EventName.OnDialogueStart);
    }

    public void StartDialogue(string dialogueName, float preDelay = 1f)
    {        
        blockCanvas.gameObject.SetActive(true);

        // A dialogue is named by a prefix and its lines by a number appended to it, so
        // "dialogue_x_s_" plays only if "dialogue_x_s_1" resolves. A missing node, or
        // dialogueActive being off, raises the end event and finishes at once.
        if (dialogueRunner.NodeExists($"{dialogueName}1") && dialogueActive)
        {
            dialogueRunner.PrepareDialogue();

            dialogueCanvas.gameObject.SetActive(true);
            dialogueRunner.IsRunning = true;
            // Fade waits preDelay, then Play starts the runner, then the canvas fades in over the
            // appear duration for the current type.
            StartCoroutine(Fade(1f, null, GetAppearDuration(dialogueType), preDelay, null, () => Play(dialogueName)));
        }
        else
        {
            EventManager.TriggerEvent(EventName.OnDialogueEnd);
            DialogueFinish();
        }
    }

    private void OnCompleteDialogue()
    {
        EventManager.TriggerEvent(EventName.OnDialogueEnd);

        // Alpha is forced to 1 and pending coroutines and tweens are stopped, so the fade-out
        // always starts from fully visible. DialogueFinish runs when the fade-out completes.
        dialogueCanvas.alpha = 1f;
        blockCanvas.gameObject.SetActive(false);

        StopAllCoroutines();
        dialogueCanvas?.DOKill();
        StartCoroutine(Fade(0f, null, GetDisappearDuration(dialogueType), 0f, DialogueFinish, null));
        EventManager<BgmEffectEvent>.TriggerEvent(EventName.OnBGMEffectStart, BgmEffectEvent.Default);
    }

    private void DialogueFinish()
    {
        // Listeners of the completed-fade event are told before the runner is reset and the
        // canvases hidden.
        EventManager.TriggerEvent(EventName.OnDialogueCompleteFade);
        StopAllCoroutines();

        dialogueCanvas.alpha = 0f;
        dialogueRunner.ResetDialogue();

        dialogueCanvas.gameObject.SetActive(false);
        blockCanvas.gameObject.SetActive(false);

        // Restoring Default means the next dialogue uses the Default durations unless a caller
        // sets the type again first.
        dialogueType = DialogueType.Default;
    }

    private IEnumerator Fade(float value, System.Action callback, float duration, float preDelay = 0f, System.Action onFadeFinish = null, System.Action onCompletePreDelay = null)
    {                
        // The order is: wait, then the pre-delay callback, then the tween. callback runs right
        // after the tween starts, not after it ends.
        yield return new WaitForSeconds(preDelay);
        onCompletePreDelay?.Invoke();

        dialogueCanvas.DOKill();

        if (onFadeFinish != null)
        {
            // onFadeFinish is only called when the tween completes; a DOKill on the canvas before
            // then drops it.
            dialogueCanvas.DOFade(value, duration).OnComplete(onFadeFinish.Invoke);
        }
        else
        {
            dialogueCanvas.DOFade(value, duration);
        }

        if (callback != null)
        {
            callback();
        }
    }

    public void OnStartCleaning(AntiqueData data)
    {
        if (data == null) return;

        // For example, an antique named Vase gives the node "dialogue_vase_s_".
        var aName = data.antiqueName.ToString().ToLowerInvariant();
        var nodeName = $"dialogue_{aName}_s_";

        IEnumerator coroutine()
        {
            // The type is set after the delay, just before StartDialogue reads it to get the
            // appear duration.
            yield return new WaitForSeconds(startDialoguePreDelay);

            dialogueType = DialogueType.StageDialogue;
            StartDialogue(nodeName, 0f);
        }

        StartCoroutine(coroutine());
    }

    private void OnFinishCleaning()
    {
        var aName = GameManager.Instance.SelectedAntique.antiqueName.ToString().ToLowerInvariant();
        var nodeName = $"dialogue_{aName}_c_";
        var content = dialogueRunner.GetContent(nodeName, 1);

        // ContainsCommand is a substring test on the first line's command segments.
        if (cmdCtrl.ContainsCommand(content, "Past"))
        {
            // The first line's commands run now, and the runner records index 1 as visited, so
            // they do not run again when the dialogue starts. This branch keeps the current
            // dialogue type and waits clearDialogueDelay before the fade-in.
            dialogueRunner.TriggerCommand(nodeName, 1);
            StartDialogue(nodeName, clearDialogueDelay);            
        }
        else
        {
            dialogueType = DialogueType.ClearDialogue;
            StartDialogue(nodeName, 0f);
        }            

        // This is the same check StartDialogue makes, so the clear music effect plays only when a
        // dialogue actually starts.
        if (dialogueRunner.NodeExists($"{nodeName}1") && dialogueActive)
        {
            EventManager<BgmEffectEvent>.TriggerEvent(EventName.OnBGMEffectStart, BgmEffectEvent.ClearDialogue);
        }
    }

    void SetActiveSelf(SceneType curScene)
    {        
        // Either branch ends the running dialogue without raising OnDialogueEnd; scene changes
        // while no dialogue is running are ignored.
        if (dialogueRunner.IsRunning)
        {
            if (activeScenes.Contains(curScene))
            {
                dialogueCanvas.gameObject.SetActive(false);
                DialogueFinish();
            }
            else
            {
                DialogueFinish();
            }
        }    
    }

    public float GetAppearDuration(DialogueType type)
    {
        // Uses the first entry for the type; with none configured, the fade lasts 1 second.
        var dialogue = dialogueVisualData.Find(x => x.DialogueType == type);

        return dialogue == null ? 1 : dialogue.AppearDuration;
    }

    public float GetDisappearDuration(DialogueType type)
    {
        var dialogue = dialogueVisualData.Find(x => x.DialogueType == type);

        return dialogue == null ? 1 : dialogue.DisappearDuration;
    }

    private void OnDestroy()
    {
        EventManager<AntiqueData>.StopListening(EventName.OnStartClean, OnStartCleaning);
        EventManager.StopListening(EventName.OnFinishClearAnimation, OnFinishCleaning);
        EventManager<SceneType>.StopListening(EventName.OnSceneChangeStart, SetActiveSelf);
    }

    /// <summary>
    /// Per-type fade durations set in the inspector, looked up by GetAppearDuration and
    /// GetDisappearDuration.
    /// </summary>
    [Serializable]
    public class DialogueVisual
    {
        [SerializeField] DialogueType dialogueType;
        [SerializeField] float appearDuration;
        [SerializeField] float disappearDuration;

        public float AppearDuration => appearDuration;
        public float DisappearDuration => disappearDuration;
        public DialogueType DialogueType => dialogueType;
    }

    public enum DialogueType
    {
        StageDialogue,
        ClearDialogue,
        Default
    }
}
