/*
 * Displays one dialogue line, either at once or through the text animator's typewriter, and plays
 * a typing sound while characters appear. StartLine resets state and starts writing, and pressing
 * the next button during writing skips to the end. Complete runs when the animator has shown all
 * the text; it stops the sound and notifies both onCompleteLine and OnComplete. The sound stops at
 * punctuation and at animator waits and starts again after them.
 */
using System;
using DG.Tweening;
using Febucci.UI;
using Febucci.UI.Core;
using POP.Sound;
using TMPro;
using UnityEngine;
using UnityEngine.Events;

public class LineView : MonoBehaviour
{
    public Action OnComplete { get; set; }
    [SerializeField]
    private TMP_Text dialogueText;
    [SerializeField]
    private bool typeWriteEffect;
    [SerializeField]
    private TextAnimatorPlayer textAnimator;
    [SerializeField]
    private AudioEvent lineAppearAE;
    private AudioPlayer audioPlayer;
    // 3개의 점이 찍혔을때 SFX를 다시 플레이 해야함 : 이 데이터를 잡기위해 존재하는 bool type
    private bool punctuationMarks;

    [SerializeField]
    private UnityEvent onStartLine;
    [SerializeField]
    private UnityEvent onCompleteLine;

    private string targetContent;
    private string targetKey;

    void Awake()
    {
        EventManager.StartListening(EventName.OnDialogueCompleteFade, ResetLine);
        MonoSingleton_Destroy<Localization.LocalizationManager>.Instance?.OnLanguageChanged?.AddListener(OnLanguageChanged);

        textAnimator.onTextShowed.AddListener(Complete);
        textAnimator.onWaitStart.AddListener(OnWaitStart);
        textAnimator.onWaitEnd.AddListener(OnWaitEnd);
        textAnimator.onCharacterVisible.AddListener(OnCharacterVisible);
    }

    public void StartLine(string content, string key)
    {
        targetKey = key;
        punctuationMarks = false;

        EventManager<string>.TriggerEvent(EventName.OnDialogueLineChanged, key);
        onStartLine?.Invoke();
        targetContent = content;
        if (typeWriteEffect)
        {
            StopAudio();
            audioPlayer = AudioManager.Instance.Play(lineAppearAE);
            textAnimator.ShowText(targetContent + " ");
        }
        else
        {
            dialogueText.text = content;
            // Without the typewriter the line counts as complete at once, before the skip listener
            // below is added.
            OnComplete?.Invoke();
        }

        // Removed again in Complete or OnDestroy.
        EventManager.StartListening(EventName.OnPressDialogueNextButton, StopWriting);
    }

    void OnCharacterVisible(char character)
    {
        // 3개의 점이 찍혔을때 SFX를 다시 플레이 해야함
        if (character == '.' || character == '!' || character == '?' || character == ',' || character == '…')
        {
            StopAudio();
            punctuationMarks = true;
        }
        else
        {
            // Spaces and line breaks don't restart the sound, and the null check keeps a second
            // player from starting.
            if(punctuationMarks && audioPlayer == null && (character != ' ' && character != '\n'))
            {
                audioPlayer = AudioManager.Instance.Play(lineAppearAE);
            }
        }
    }

    private void StopWriting()
    {
        textAnimator.SkipTypewriter();
        onCompleteLine.Invoke();
    }

    public void Complete()
    {
        StopAudio();
        onCompleteLine.Invoke();
        EventManager.StopListening(EventName.OnPressDialogueNextButton, StopWriting);
        OnComplete?.Invoke();
    }

    public void ResetLine()
    {
        dialogueText.text = "";
    }

    void OnWaitStart()
    {
        StopAudio();
    }

    void OnWaitEnd()
    {
        StopAudio();
        // Each wait end starts a fresh player after stopping any old one.
        audioPlayer = AudioManager.Instance.Play(lineAppearAE);
    }

    void OnLanguageChanged()
    {
        StopAllCoroutines();

        // Rebuilds the shown text in the new language, keeping the part after the last ':' and
        // before the first "<<"; for example, "A:Hello<<x>>" shows "Hello".
        string[] splited = Localization.LocalizationManager.Instance.GetString(targetKey).Split(':');
        if (splited.Length != 0)
        {
            string parsing = splited[splited.Length - 1].Split("<<")[0];
            dialogueText.text = parsing;
        }
    }

    void StopAudio()
    {
        audioPlayer?.Stop();
        audioPlayer = null;
    }

    private void OnDestroy()
    {
        EventManager.StopListening(EventName.OnPressDialogueNextButton, StopWriting);
        EventManager.StopListening(EventName.OnDialogueCompleteFade, ResetLine);
        MonoSingleton_Destroy<Localization.LocalizationManager>.Instance?.OnLanguageChanged?.RemoveListener(OnLanguageChanged);
    }
}
