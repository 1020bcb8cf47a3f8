/*
 * Runs the prologue intro. After preDelay a letter slides up by letterMoveDistance while fading
 * in, and the aunt-letter dialogue starts. When the dialogue-complete-fade event arrives, the key
 * appears, the letter fades out, the clean button fades in and onSelectButtonActive fires. The
 * startStory flag lets StartStory run once, whether from Start with onAwake set or from elsewhere.
 * StartPrologueChapter then leads into the first chapter scene.
 */
using System.Collections;
using DG.Tweening;
using POP.Sound;
using UnityEngine;
using UnityEngine.UI;
using UnityEngine.Events;

public class PrologueStory : MonoBehaviour
{
    [SerializeField] private GameObject storyUI;
    
    [Header("Letter")]
    [SerializeField] private CanvasGroup letter;
    [SerializeField] private AudioEvent letterDisappearEvt, letterAppearEvt;
    [Header("Key")]
    [SerializeField] private GameObject key;
    [SerializeField] private CanvasGroup cleanButton;
    
    [Header("Prologue")]
    [SerializeField] private StageDataSO prologueStage;

    [SerializeField] private Image buttonImage;
    
    [Header("Event")]
    [SerializeField] UnityEvent onSelectButtonActive;
    
    [SerializeField] private bool onAwake;
    
    [SerializeField] private float preDelay = 1;
    [SerializeField] private float dialoguePreDelay = 1f;
    [SerializeField] private float letterFadeDuration = 0.3f;
    [SerializeField] private float letterMoveDuration = 0.8f;
    [SerializeField] private float letterMoveDistance = 10f;
    [SerializeField] private float buttonInterval = 1f;
    
    /// <summary>
    /// Held so OnDestroy can kill a sequence still in progress.
    /// </summary>
    private Sequence seq;

    private void Start()
    {
        if (onAwake)
        {
            StartStory();
        }
        else
        {
            storyUI.gameObject.SetActive(false);
        }
        
        // Key and clean button start hidden whether or not the story starts right away.
        key.gameObject.SetActive(false);
        cleanButton.gameObject.SetActive(false);
    }

    private bool startStory = false;
    
    public void StartStory()
    {
        if (startStory)
        {
            return;
        }
        
        startStory = true;
        storyUI.gameObject.SetActive(true);
        StartCoroutine(StoryCoroutine());
    }
    
    IEnumerator StoryCoroutine()
    {
        letter.alpha = 0;
        yield return new WaitForSeconds(preDelay);
        ShowLetter();
        // Waiting letterMoveDuration starts the dialogue as the letter settles.
        yield return new WaitForSeconds(letterMoveDuration);
        StartDialogue();
    }

    private void ShowLetter()
    {
        // The current anchored position becomes the target. With y 0 and distance 10, the letter
        // starts at -10 and tweens to 0 over letterMoveDuration.
        RectTransform rect = (RectTransform)letter.transform;
        Vector3 targetPosition = rect.anchoredPosition;
        rect.anchoredPosition = targetPosition - letterMoveDistance * Vector3.up;
        SerializedMonoSingleton<AudioManager>.Instance.Play(letterAppearEvt);
        letter.DOFade(1, letterFadeDuration);
        rect.DOAnchorPosY(targetPosition.y, letterMoveDuration);
    }

    private void StartDialogue()
    {
        DialogueManager.Instance.StartDialogue("dialogue_aunt_letter_", dialoguePreDelay);
        // ShowKeyAndButtons removes this listener as its first step, so it runs once per
        // subscription. OnDestroy removes it too.
        EventManager.StartListening(EventName.OnDialogueCompleteFade, ShowKeyAndButtons);
    }

    private void ShowKeyAndButtons()
    {
        EventManager.StopListening(EventName.OnDialogueCompleteFade, ShowKeyAndButtons);
        seq = DOTween.Sequence();
        key.gameObject.SetActive(true);
        // Alpha is zeroed before the button is activated so it fades in rather than popping.
        cleanButton.alpha = 0;
        
        // With the defaults, the letter fades at 1s, the button activates at 1 + 0.3 + 1 = 2.3s
        // and finishes fading at 2.8s, and then onSelectButtonActive fires.
        seq.AppendInterval(buttonInterval);
        seq.AppendCallback(() => {
            letter.DOFade(0, letterFadeDuration);
            SerializedMonoSingleton<AudioManager>.Instance.Play(letterDisappearEvt);
        });
        seq.AppendInterval(letterFadeDuration + buttonInterval);
        seq.AppendCallback(() => cleanButton.gameObject.SetActive(true));
        seq.Append(cleanButton.DOFade(1, 0.5f));
        seq.AppendCallback(() => {
            onSelectButtonActive?.Invoke();
        });
        seq.Play();
    }

    /// <summary>
    /// Raises the stage change with index 0, resolves chapter 0's scene and loads it inside the
    /// blink callback. Turning off raycastTarget stops the button image from taking more clicks.
    /// </summary>
    public void StartPrologueChapter()
    {
        EventManager<int>.TriggerEvent(EventName.OnChangeStage, 0);
        SceneType scene = MySceneManager.Instance.GetChapterScene(0);
        BlackScreen.Instance.Blink(1, 0.1f, () =>
        {
            MySceneManager.Instance.ChangeScene(scene);
        });
        
        buttonImage.raycastTarget = false;
    }

    private void OnDestroy()
    {
        seq?.Kill();
        EventManager.StopListening(EventName.OnDialogueCompleteFade, ShowKeyAndButtons);
    }
}
