/*
 * Drives the diary's finish button, which moves itself onto the last page. It tracks the page
 * count and current page through events and is Interactable only on the last page. Raycasts open
 * 0.35 s after each page change. Its label comes from the diary state, except when an
 * antique-complete diary ends a chapter. Then it shows the chapter-complete text, and a click also
 * sends a chapter-clear achievement message. Clicking raises the diary-complete event that the
 * manager and page buttons listen to.
 */
using Localization;
using TMPro;
using UnityEngine;
using UnityEngine.Events;
using UnityEngine.EventSystems;
using UnityEngine.UI;

public class DiaryCompleteButton : MonoBehaviour
{
    [SerializeField] private LocalizedText localizedText;
    [SerializeField] private TMP_Text text;
    [SerializeField] private Image raycastImage;
    [SerializeField] private Selectable selectable;

    // 업적 판단용 필드.
    private int curChapter = -1;

    /// <summary>
    /// True only while the current page equals the page count; cleared on click.
    /// </summary>
    public bool Interactable { get; set; }

    private bool canClick;
    private int pageCount;
    /// <summary>
    /// Seconds since the last page change; reset to zero by OnChangePage.
    /// </summary>
    private float timer;

    private const string DIARY_CLEAN_KEY = "diary_clean"; // 받아가기
    private const string DIARY_NEXT_KEY = "diary_next"; // 다음
    private const string DIARY_ENDING_KEY = "diary_ending_button"; // 두근두근
    private const string DIARY_CHAPTER_COMPLETE_KEY = "diary_completeChapter";

    /// <summary>
    /// Once set, Update stops touching raycasts, so they stay off after the click.
    /// </summary>
    private bool clicked;
    private bool chapterEnd;

    private void Awake()
    {
        EventManager<int>.StartListening(EventName.OnDiaryPageChanged, OnChangePage);
        EventManager<int>.StartListening(EventName.OnSetDiaryPageCount, SetPageCount);
        LocalizationManager.Instance.OnLanguageChanged.AddListener(UpdateText);
        // A Diary must already exist when Awake runs, since the button reparents under its last
        // page's element root.
        var diary = FindObjectOfType<Diary>();
        transform.SetParent(diary.Pages[^1].ElementRoot);
        canClick = false;
    }

    private void Start()
    {
        UpdateText();
    }

    private void Update()
    {
        if (clicked)
        {
            return;
        }
        timer += Time.deltaTime;
        // Example: at timer 0.2 raycasts stay off; at 0.36 they turn on.
        if (timer > 0.35f)
        {
            canClick = true;
            raycastImage.raycastTarget = true;
        }
        else
        {
            canClick = false;
            raycastImage.raycastTarget = false;
        }
    }
    
    /// <summary>
    /// Runs at start and on each language change; states not listed keep the previous key.
    /// </summary>
    private void UpdateText()
    {
        var diaryState = MonoSingleton<DiaryManager>.Instance.DiaryState;
        localizedText.HasKey = true;
        switch (diaryState)
        {
            case DiaryState.AntiqueStart:
                localizedText.Key = DIARY_CLEAN_KEY;
                break;
            case DiaryState.AntiqueComplete:
            case DiaryState.Prologue:
                localizedText.Key = DIARY_NEXT_KEY;
                break;
            case DiaryState.Ending:
                localizedText.Key = DIARY_ENDING_KEY;
                break;
            default:
                break;
        }

        // The chapter check needs a current stage; otherwise chapter tracking is reset so a click
        // sends no achievement.
        if (diaryState == DiaryState.AntiqueComplete &&
            MonoSingleton<GameManager>.Instance.CurStage != null)
        {
            UpdateIfChapterEnds();
        }
        else
        {
            // Chapter가 끝나지 않은 상태이면...
            this.chapterEnd = false;
            this.curChapter = -1;
        }
    }

    /// <summary>
    /// Compares the chapter of the current stage with that of the next stage index; a difference
    /// means this stage closes its chapter. Example: stage 4 in chapter 1 and stage 5 in chapter 2
    /// give 1 - 2 = -1. That sets chapterEnd and shows the chapter-complete text with [0] replaced
    /// by 1.
    /// </summary>
    private void UpdateIfChapterEnds()
    {
        ChapterData GetChapter(int n) => MonoSingleton<GameManager>.Instance.GameData.GetChapterByStage(n);

        int stageIndex = MonoSingleton<GameManager>.Instance.CurStage.Index;
        int nextIndex = stageIndex + 1;
        ChapterData currentChapter = GetChapter(stageIndex);
        ChapterData nextChapter = GetChapter(nextIndex);

        this.curChapter = currentChapter.number;
        int number = curChapter - nextChapter.number;
        if (number != 0)
        {
            // Chapter가 끝나면
            this.chapterEnd = true;
            // Key-driven text is turned off so the formatted string below is set directly.
            localizedText.HasKey = false;
            string str = LocalizationManager.Instance.GetString(DIARY_CHAPTER_COMPLETE_KEY);
            str = str.Replace("[0]", this.curChapter.ToString()).Trim();
            text.text = str;
        }
        else
        {
            this.chapterEnd = false;
            this.curChapter = -1;
        }
    }

    private void SetPageCount(int count)
    {
        pageCount = count;
    }

    private void OnChangePage(int page)
    {
        // Pages are numbered from 1, so this holds only on the last page.
        Interactable = pageCount == page;
        timer = 0f;
        if (Interactable)
        {
            selectable?.Select();
        }
        else
        {
            raycastImage.raycastTarget = false;
            canClick = false;
            // Leaving the last page drops the event-system selection if it sits on this button.
            if (EventSystem.current.currentSelectedGameObject == selectable.gameObject)
                EventSystem.current.SetSelectedGameObject(null);
        }
    }

    public void OnClicked()
    {
        raycastImage.raycastTarget = false;
        clicked = true;
        Interactable = false;
        // The complete event fires before the achievement check; DiaryManager's completion handler
        // resets the diary state on it.
        EventManager.TriggerEvent(EventName.OnCompleteDiary);

        // curChapter stays -1 unless UpdateIfChapterEnds found a chapter boundary.
        if (this.chapterEnd && this.curChapter >= 0)
        {
            // 업적 시스템에 클리어한 챕터 번호 전송.
            string msg = string.Format("CLEAR_CHAPTER_{0}", this.curChapter);
            EventManager<string>.TriggerEvent(EventName.OnAchievementClear, msg);
        }
    }
    
    private void OnDestroy()
    {
        EventManager<int>.StopListening(EventName.OnDiaryPageChanged, OnChangePage);
        EventManager<int>.StopListening(EventName.OnSetDiaryPageCount, SetPageCount);
        LocalizationManager.Instance?.OnLanguageChanged.RemoveListener(UpdateText);
    }
}
