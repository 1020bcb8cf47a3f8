/*
 * Plays a paged ending monologue, then sets HiddenUnlocked, saves, and either hands off to the
 * diary or fades to black and loads the credits scene. Start waits out its delays and any pause,
 * then shows the first page. After that, each click goes through ShowMonologue: it finishes the
 * current typewriter or fetches the next numbered localization key. A lookup that returns the key
 * unchanged ends the pages. The page-change coroutine and pause/resume share blockStack to lock
 * out clicks, typewriter callbacks set appearing, and CompleteEnding also runs on the
 * dialogue-complete-fade event.
 */
using System.Collections;
using Febucci.UI;
using Localization;
using POP.Sound;
using TMPro;
using UnityEngine;
using UnityEngine.Events;

public class EndingController : MonoBehaviour
{
    [SerializeField] private Animator monologueAnimator;
    [SerializeField] private UnityEvent onEndingComplete;
    
    [SerializeField] private TMP_Text monologueText;
    [SerializeField] private GameObject dialogueNextButton;
    [SerializeField] private TextAnimatorPlayer textAnimatorPlayer, textAnimatorPlayer_shadow;

    [SerializeField] private bool diaryActive = true;
    [SerializeField] private float uiAppearDelay = 1.5f;
    [SerializeField] private float monologueAppearDelay = 1.5f;
    [SerializeField] private float monologueCharacterDelay = 0.2f;
    [SerializeField] float dialogueDelay = 1.5f;
    
    /// <summary>
    /// curIdx is appended to this, giving keys "monologue_ending_1", "monologue_ending_2" and so
    /// on.
    /// </summary>
    private readonly string MONOLOGUE_KEY = "monologue_ending_";
    private readonly string DIALOGUE_KEY = "dialogue_ending_";
    
    /// <summary>
    /// Post-incremented in ShowMonologue. The first page builds its key with 1 and leaves curIdx at
    /// 2, so Co_MonologuePlay's curIdx &gt; 2 test plays no page-turn sound on page one. Page two
    /// leaves it at 3 and plays it.
    /// </summary>
    private int curIdx = 1;
    
    /// <summary>
    /// Starts true so clicks are ignored until Start finishes its delays and clears it. It is set
    /// true again when the pages run out.
    /// </summary>
    private bool monologueComplete = true;
    /// <summary>
    /// Counts open locks, one per running Co_MonologuePlay and one per PauseMonologue.
    /// ShowMonologue ignores clicks while it is above zero, so every PauseMonologue needs a
    /// matching RestartMonologue.
    /// </summary>
    private int blockStack = 0;
    /// <summary>
    /// True from the typewriter start callback until the text-shown callback. While true, a click
    /// skips the typing instead of advancing.
    /// </summary>
    private bool appearing = false;
    private bool skip = false;

    /// <summary>
    /// Set by the UI active and inactive events. Start waits on it before the first page.
    /// </summary>
    private bool gamePause;
    
    /// <summary>
    /// Kept so OnLanguageChanged can fetch the page now on screen in the new language.
    /// </summary>
    private string curKey;
    /// <summary>
    /// The EventManager, localization and input subscriptions made here are removed in OnDestroy.
    /// The next button stays hidden until a page has fully appeared.
    /// </summary>
    private void Awake()
    {
        textAnimatorPlayer.onTypewriterStart.AddListener(OnTypewriterStart);
        textAnimatorPlayer.onTextShowed.AddListener(OnShowCompleted);
        textAnimatorPlayer.onWaitStart.AddListener(OnWaitStart);
        textAnimatorPlayer.onWaitEnd.AddListener(OnWaitEnd);
        textAnimatorPlayer.textAnimator.onEvent += OnEvent;
        EventManager.StartListening(EventName.OnDialogueCompleteFade, CompleteEnding);
        LocalizationManager.Instance.OnLanguageChanged.AddListener(OnLanguageChanged);
        InputManager.Instance.StartListen(KeyActionType.Clicked, GetClickedInput);
        EventManager.StartListening(EventName.OnUIActive, OnGamePause);
        EventManager.StartListening(EventName.OnUIInActive, OnGameResume);

        dialogueNextButton.gameObject.SetActive(false);
    }

    /// <summary>
    /// Reached from the last page and from the dialogue-complete-fade event. It unsubscribes itself
    /// so that a later fade event does not run it again. The unlock is saved before any fade or
    /// scene change begins.
    /// </summary>
    private void CompleteEnding()
    {
        onEndingComplete?.Invoke();
        
        SaveSystem.CurSaveData.HiddenUnlocked = true;
        SaveSystem.Save();
        
        EventManager.StopListening(EventName.OnDialogueCompleteFade, CompleteEnding);
        StartCoroutine(EndingCoroutine());
    }
    
    /// <summary>
    /// Non-diary path: wait sceneChangePreDelay, fade to black over fadeDuration, then hold black
    /// for blackDuration before loading credits.
    /// </summary>
    [SerializeField] private float sceneChangePreDelay = 2f;
    [SerializeField] private float fadeDuration = 2f;
    [SerializeField] private float blackDuration = 1f;

    private void OnTypewriterStart()
    {
        appearing = true;
    }
    
    /// <summary>
    /// Clearing appearing here makes the next click advance the page rather than skip.
    /// </summary>
    private void OnShowCompleted()
    {
        dialogueNextButton.gameObject.SetActive(true);
        appearing = false;
        StopCharacterAppearSound();
    }

    [SerializeField] AudioEvent characterAppearAE, monologueNextAE;
    private AudioPlayer characterAppearPlayer;
    
    private readonly string DIARY_ENDING_KEY = "diary_ending_1";
    
    /// <summary>
    /// With diaryActive set, the diary takes over in its Ending state and this coroutine changes no
    /// scene.
    /// </summary>
    IEnumerator EndingCoroutine()
    {
        if (diaryActive)
        {
            DiaryManager.Instance.ChangeDiaryState(DiaryState.Ending);
            DiaryManager.Instance.PlayDiary(DIARY_ENDING_KEY, dialogueDelay);
        }
        else
        {
            yield return new WaitForSeconds(sceneChangePreDelay);
            SerializedMonoSingleton<AudioManager>.Instance.StopBGM();
            // BlackCoroutine starts from the fade's completion callback, so the black hold begins
            // once the screen is fully black.
            BlackScreen.Instance.Fade(1, fadeDuration, () => StartCoroutine(BlackCoroutine()));
        }
    }

    /// <summary>
    /// After requesting the credits scene, a zero-duration fade to 0 clears the black overlay at
    /// once.
    /// </summary>
    IEnumerator BlackCoroutine()
    {
        yield return new WaitForSeconds(blackDuration);
        Credit.SetIsEndingCredit(true);
        MySceneManager.Instance.ChangeScene(SceneType.CreditScene);
        BlackScreen.Instance.Fade(0f, 0f);
    }
    
    /// <summary>
    /// ProgressEnding is set here but only written to disk by the Save in CompleteEnding. With the
    /// defaults, the first page comes no earlier than 1.5 + 1.5 = 3 seconds, later if a UI pause is
    /// active.
    /// </summary>
    IEnumerator Start()
    {
        SaveSystem.CurSaveData.ProgressEnding = true;
        
        yield return new WaitForSeconds(uiAppearDelay);
        monologueComplete = false;
        monologueAnimator.SetTrigger("PageOn");
        yield return new WaitForSeconds(monologueAppearDelay);
        while (gamePause)
        {
            yield return null;
        }
        
        ShowMonologue();
    }

    /// <summary>
    /// The order of checks matters: finished, then locked, then mid-typing (reveal everything on
    /// both players and show the button), and only then advance.
    /// </summary>
    public void ShowMonologue()
    {
        if (monologueComplete)
        {
            return;
        }

        if (blockStack > 0)
        {
            return;
        }
        
        if (appearing)
        {
            skip = true;
            textAnimatorPlayer.SkipTypewriter();
            textAnimatorPlayer_shadow.SkipTypewriter();
            dialogueNextButton.gameObject.SetActive(true);
            StopCharacterAppearSound();
            return;
        }
        
        // With curIdx 1, this builds "monologue_ending_1" and leaves curIdx at 2.
        curKey = MONOLOGUE_KEY + curIdx++;
        skip = false;
        string str = LocalizationManager.Instance.GetString(curKey);
        dialogueNextButton.gameObject.SetActive(false);
        
        // A lookup returning the key itself is treated as "no more pages". The page closes and the
        // ending completes.
        if (!monologueComplete && str == curKey)
        {
            monologueComplete = true;
            monologueAnimator.SetTrigger("PageOff");
            CompleteEnding();
            return;
        }
        
        StartCoroutine(Co_MonologuePlay(str));
    }

    /// <summary>
    /// Re-shows the current page in the new language at once. The regex lazily removes every
    /// "&lt;?" … "&gt;" tag. This path does not go through ProcessMonologue.
    /// </summary>
    private void OnLanguageChanged()
    {
        if (!monologueComplete)
        {
            string str = LocalizationManager.Instance.GetString(curKey);
            str = System.Text.RegularExpressions.Regex.Replace(str, @"<\?.*?\>", "");
            textAnimatorPlayer.ShowText(str);
            textAnimatorPlayer_shadow.ShowText(str);
        }
    }

    /// <summary>
    /// Locks clicks while the old text disappears. After monologueCharacterDelay it plays the
    /// sounds, shows the new text on both players and releases the lock.
    /// </summary>
    IEnumerator Co_MonologuePlay(string str)
    {
        str = ProcessMonologue(str);
        
        blockStack++;
        textAnimatorPlayer?.StartDisappearingText();
        textAnimatorPlayer_shadow?.StartDisappearingText();
        yield return new WaitForSeconds(monologueCharacterDelay);
        
        if (curIdx > 2) SerializedMonoSingleton<AudioManager>.Instance?.Play(monologueNextAE);
        // Kept so the appear sound can be stopped on text shown, on wait start, on pause and on
        // destroy.
        characterAppearPlayer = SerializedMonoSingleton<AudioManager>.Instance?.Play(characterAppearAE);
        
        textAnimatorPlayer.ShowText(str);
        textAnimatorPlayer_shadow.ShowText(str);
        blockStack--;
    }

    /// <summary>
    /// Adds a space after each '&gt;' that is followed by a character other than whitespace or
    /// '&lt;'. For example, "&lt;b&gt;Hi" becomes "&lt;b&gt; Hi", while "&lt;b&gt;&lt;i&gt;" is
    /// unchanged.
    /// </summary>
    private string ProcessMonologue(string input)
    {
        return System.Text.RegularExpressions.Regex.Replace(input, @"(>)([^\s<])", "$1 $2");
    }

    private void GetClickedInput(InputState state)
    {
        if (state == InputState.Down)
        {
            ShowMonologue();
        }
    }

    /// <summary>
    /// Closes the page and starts the ending dialogue from DIALOGUE_KEY with no delay.
    /// </summary>
    private void Skip()
    {
        monologueComplete = true;
        monologueAnimator.SetTrigger("PageOff");
        DialogueManager.Instance.StartDialogue(DIALOGUE_KEY, 0);
    }
    
    /// <summary>
    /// Nulling the field lets OnWaitEnd know it must start a new appear sound.
    /// </summary>
    private void StopCharacterAppearSound()
    {
        characterAppearPlayer?.Stop();
        characterAppearPlayer = null;
    }

    /// <summary>
    /// Takes one blockStack lock. The sound stops at once, while stopping the text is deferred one
    /// frame by Co_PauseMonologue.
    /// </summary>
    public void PauseMonologue()
    {
        blockStack++;
        StartCoroutine(Co_PauseMonologue());
        StopCharacterAppearSound();
    }

    IEnumerator Co_PauseMonologue()
    {
        yield return null;
        textAnimatorPlayer.StopShowingText();
        textAnimatorPlayer_shadow.StopShowingText();
    }

    /// <summary>
    /// Releases the lock taken by PauseMonologue, restarts the appear sound and resumes both text
    /// players.
    /// </summary>
    public void RestartMonologue()
    {
        blockStack--;
        characterAppearPlayer = SerializedMonoSingleton<AudioManager>.Instance?.Play(characterAppearAE);
        textAnimatorPlayer.StartShowingText();
        textAnimatorPlayer_shadow.StartShowingText();
    }
    
    private readonly string AUDIO_PLAY_COMMAND = "play";
    
    /// <summary>
    /// The message needs "play" anywhere in it and at least two space-separated tokens. The second
    /// token is the audio name, so "play X" plays "X".
    /// </summary>
    void OnEvent(string message)
    {
        if (!message.Contains(AUDIO_PLAY_COMMAND))
        {
            return;
        }

        string[] parts = message.Split(' ');
        if (parts.Length < 2)
        {
            return;
        }
        
        string typeName = parts[1].Trim();
        SerializedMonoSingleton<AudioManager>.Instance.Play(typeName);
    }
    
    private void OnGamePause()
    {
        PauseMonologue();
        gamePause = true;
    }

    private void OnGameResume()
    {
        RestartMonologue();
        gamePause = false;
    }

    /// <summary>
    /// The appear sound pauses during typewriter waits, and OnWaitEnd restarts it only if none is
    /// playing.
    /// </summary>
    void OnWaitStart()
    {
        characterAppearPlayer?.Stop();
        characterAppearPlayer = null;
    }

    void OnWaitEnd()
    {
        if (characterAppearPlayer == null)
        {
            characterAppearPlayer = SerializedMonoSingleton<AudioManager>.Instance?.Play(characterAppearAE);
        }
    }
    
    private void OnDestroy()
    {
        EventManager.StopListening(EventName.OnDialogueCompleteFade, CompleteEnding);
        LocalizationManager.Instance?.OnLanguageChanged.RemoveListener(OnLanguageChanged);
        InputManager.Instance?.StopListen(KeyActionType.Clicked, GetClickedInput);
        EventManager.StopListening(EventName.OnUIActive, OnGamePause);
        EventManager.StopListening(EventName.OnUIInActive, OnGameResume);
        
        if (characterAppearPlayer != null)
        {
            characterAppearPlayer.Stop();
        }
    }
}
