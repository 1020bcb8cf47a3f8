/*
 * Shows the current and total diary page numbers. They come from the page-count and page-changed
 * events that DiaryPlayer raises in Start and on each turn. Subscribing in Awake lets it receive
 * those first events.
 */
using TMPro;
using UnityEngine;

public class DiaryPageNumber : MonoBehaviour
{
    private int maxPage;
    [SerializeField] private TMP_Text curNumText;
    [SerializeField] private TMP_Text maxNumText;

    private void Awake()
    {
        EventManager<int>.StartListening(EventName.OnSetDiaryPageCount, SetMaxPage);
        EventManager<int>.StartListening(EventName.OnDiaryPageChanged, OnDiaryPageChanged);
    }

    public void SetMaxPage(int max)
    {
        maxPage = max;
        maxNumText.text = maxPage.ToString();
    }

    public void OnDiaryPageChanged(int page)
    {
        curNumText.text = page.ToString();
    }
    
    private void OnDestroy()
    {
        EventManager<int>.StopListening(EventName.OnSetDiaryPageCount, SetMaxPage);
        EventManager<int>.StopListening(EventName.OnDiaryPageChanged, OnDiaryPageChanged);
    }
}
