/*
 * Turns the pages of a Diary. Previous and next events move CurPageNum within 1 to the page count,
 * playing the old page's disappear and the new page's appear, then announce the new number. Start
 * announces the page count and starting page to the buttons and number display. Whenever a page
 * finishes appearing, the diary refreshes its page-number state.
 */
using UnityEngine;
using UnityEngine.Events;

/// <summary>
/// 불러온 Diary Data를 바탕으로 Instantiate된 Diary를 조절하도록 제작
/// </summary>
public class DiaryPlayer : MonoBehaviour
{
    [SerializeField] private Diary diary;

    private void Awake()
    {
        foreach (var page in diary.Pages)
        {
            page.OnAppearComplete += UpdateElementState;
        }

        EventManager.StartListening(EventName.OnDiaryPrevious, Previous);
        EventManager.StartListening(EventName.OnDiaryNext, Next);
    }

    private void Start()
    {
        EventManager<int>.TriggerEvent(EventName.OnSetDiaryPageCount, diary.Pages.Count);
        EventManager<int>.TriggerEvent(EventName.OnDiaryPageChanged, diary.CurPageNum);
    }

    public void Next()
    {
        // Bounds example: with 3 pages, Next on page 3 and Previous on page 1 do nothing.
        if (diary.CurPageNum >= diary.Pages.Count)
            return;

        // The leaving page is read before CurPageNum changes and the entering page after, so the
        // order of these three steps matters.
        DisappearCurPage(true);
        diary.CurPageNum++;
        AppearCurPage(true);

        EventManager<int>.TriggerEvent(EventName.OnDiaryPageChanged, diary.CurPageNum);
    }

    public void Previous()
    {
        if (diary.CurPageNum <= 1)
            return;

        DisappearCurPage(false);
        diary.CurPageNum--;
        AppearCurPage(false);

        EventManager<int>.TriggerEvent(EventName.OnDiaryPageChanged, diary.CurPageNum);
    }
    private void DisappearCurPage(bool next)
    {
        var curPage = diary.CurrentPage;
        if (curPage != null)
        {
            curPage.Disappear(next);
        }
    }

    private void AppearCurPage(bool next)
    {
        if (diary.CurrentPage)
        {
            // Appear receives the inverse of the direction flag given to Disappear.
            diary.CurrentPage.Appear(!next);
        }
    }

    private void UpdateElementState()
    {
        diary.OnChangePageNumber();
    }

    private void OnDestroy()
    {
        EventManager.StopListening(EventName.OnDiaryPrevious, Previous);
        EventManager.StopListening(EventName.OnDiaryNext, Next);
    }
}
