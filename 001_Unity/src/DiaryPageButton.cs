/*
 * A previous or next arrow for the diary, chosen by isPrevious. It follows the page count and
 * current page through events. The previous arrow turns off on page 1, the next arrow on the last
 * page, and both when the diary completes. Clicking only raises the previous/next events that
 * DiaryPlayer handles. Input stays off until OnDiaryAnimationEnd, after which Active also enables
 * raycasts and interactivity.
 */
using InHouse.UILibrary.Runtime.OnOff;
using UnityEngine;
using UnityEngine.UI;

public class DiaryPageButton : MonoBehaviour
{
    [SerializeField] private OnOffGroup onOffGroup;
    [SerializeField] private Image raycastImage;
    [SerializeField] private Selectable selectable;
    [SerializeField] private bool isPrevious;

    private int pageCount;
    private int curPage;
    private bool buttonInteractable;

    private void Awake()
    {
        EventManager.StartListening(EventName.OnCompleteDiary, Inactive);
        EventManager<int>.StartListening(EventName.OnDiaryPageChanged, OnChanged);
        EventManager<int>.StartListening(EventName.OnSetDiaryPageCount, SetPageCount);
    }

    /// <summary>
    /// Reapplies the last page state now that input is allowed, and selects this button for gamepad
    /// users when no UI panel is open.
    /// </summary>
    public void OnDiaryAnimationEnd()
    {
        buttonInteractable = true;
        OnChanged(curPage);

        if (selectable.interactable && MonoSingleton<InputManager>.Instance.IsGamePad
                                    && MonoSingleton<UIManager>.Instance.PanelEmpty)
        {
            selectable.Select();
        }
    }

    private void OnChanged(int page)
    {
        curPage = page;
        if (isPrevious)
        {
            if (page == 1)
            {
                Inactive();
            }
            else
            {
                Active();
            }
        }
        else
        {
            // Uses >= so a page count not yet received (still 0) also hides the next arrow.
            if (page >= pageCount)
            {
                Inactive();
            }
            else
            {
                Active();
            }
        }
    }

    private void SetPageCount(int cnt)
    {
        pageCount = cnt;
    }

    public void Previous()
    {
        EventManager.TriggerEvent(EventName.OnDiaryPrevious);
    }

    public void Next()
    {
        EventManager.TriggerEvent(EventName.OnDiaryNext);
    }

    public void Active()
    {
        Enabled();
        onOffGroup.On();
    }

    public void Inactive()
    {
        Disabled();
        onOffGroup.Off();
    }

    public void Disabled()
    {
        raycastImage.raycastTarget = false;
        selectable.interactable = false;
    }

    /// <summary>
    /// Before the animation ends this does nothing, so Active then only switches the visual group
    /// on.
    /// </summary>
    public void Enabled()
    {
        if (buttonInteractable)
        {
            raycastImage.raycastTarget = true;
            selectable.interactable = true;
        }
    }
    
    private void OnDestroy()
    {
        EventManager.StopListening(EventName.OnCompleteDiary, Inactive);
        EventManager<int>.StopListening(EventName.OnDiaryPageChanged, OnChanged);
        EventManager<int>.StopListening(EventName.OnSetDiaryPageCount, SetPageCount);
    }
}
