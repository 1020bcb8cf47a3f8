/*
 * Shows the current language label and a list of language items that opens and closes as a
 * dropdown. While the list is open, it pushes a null entry onto the UIManager stack, listens for
 * Back and Escape, and flips the arrow. It also runs a coroutine that closes the list when a mouse
 * click lands outside any object tagged Resolution. Closing reverses these steps. Picking an item
 * sets the language through LocalizationManager, relabels the control, closes the list and
 * rebuilds the layout.
 */
using Antique.Utils.Extensions;
using InHouse.UILibrary.Runtime.OnOff;
using Localization;
using System.Collections;
using System.Collections.Generic;
using TMPro;
using UnityEngine;
using UnityEngine.Events;
using UnityEngine.UI;

public class LanguageDropDown : MonoBehaviour
{
    [SerializeField]
    private LanguageItem itemPrefab;
    [SerializeField]
    private Transform root;
    [SerializeField]
    private TMP_Text text;
    [SerializeField]
    private LocalizationFontInfo font;
    [SerializeField]
    private OnOffGameObject dropDown;
    /// <summary>
    /// True while the list is open; UpdateEvent, UpdateArrow and the close coroutine all read it.
    /// </summary>
    private bool toggle = false;

    [SerializeField]
    private UnityEvent onDropDownClicked;

    [SerializeField]
    private Transform arrow;
    [SerializeField]
    private TitleButton titleButton;

    [SerializeField]
    private AutoScroll autoScroll;

    [SerializeField]
    private DefaultSelectUI defaultSelectUI;

    [SerializeField]
    private RectTransform layout;

    const string LANGUAGE_SELECT_KEY = "option_languageSelect";

    private LocalizationManager Localization => LocalizationManager.Instance;

    /// <summary>
    /// Set when Back or Escape closed the list, so the close that follows skips UIManager.Pop.
    /// </summary>
    private bool autoPop;

    private void Awake()
    {
        // Subscribed in Awake rather than OnEnable, so the listener stays registered even while
        // the object is disabled; it is removed in OnDestroy.
        EventManager.StartListening(EventName.OnResetUserData, LoadLanguage);
    }

    private void Start()
    {
        GenerateItems();
        UnityEngine.UI.LayoutRebuilder.ForceRebuildLayoutImmediate(layout);
    }

    private void OnEnable()
    {
        // Every enable starts with the list closed. toggle is reset directly, without going
        // through UpdateEvent.
        dropDown.Off();
        toggle = false;
        LoadLanguage();
        UpdateArrow();
        UnityEngine.UI.LayoutRebuilder.ForceRebuildLayoutImmediate(layout);
    }

    private void LoadLanguage()
    {
        text.font = font.GetFont(Localization.CurrentLanguage);
        text.text = Localization.GetString(LANGUAGE_SELECT_KEY);
    }

    private void OnDisable()
    {
        // Stops the close coroutine. If the list was open, UpdateEvent undoes the stack push and
        // the Back/Escape listeners so they do not outlive the disabled dropdown.
        StopAllCoroutines();
        if (toggle)
        {
            toggle = false;
            UpdateEvent();
        }
    }

    private void GenerateItems()
    {
        if (itemPrefab == null || root == null)
        {
            return;
        }

        var lanagues = Localization.Languages;
        List<LanguageItem> items = new List<LanguageItem>();

        foreach (var lang in lanagues)
        {
            var item = Instantiate(itemPrefab, root);
            item.Init(lang);
            item.OnClicked += OnClicked;
            items.Add(item);
        }

        // The first item becomes the default selection. Items are chained explicitly: with three
        // items, the middle one moves up or left to the first and down or right to the third. The
        // ends do not wrap.
        if (items.Count > 0)
        {
            defaultSelectUI.SetSelectable(items[0].Selectable);
            for (int i = 0; i < items.Count; i++)
            {
                Navigation modifyNav = items[i].Selectable.navigation;
                modifyNav.mode = Navigation.Mode.Explicit;

                if (i > 0)
                {
                    modifyNav.selectOnUp = items[i - 1].Selectable;
                    modifyNav.selectOnLeft = items[i - 1].Selectable;
                }

                if (i < items.Count - 1)
                {
                    modifyNav.selectOnDown = items[i + 1].Selectable;
                    modifyNav.selectOnRight = items[i + 1].Selectable;
                }

                items[i].Selectable.navigation = modifyNav;
            }
        }
    }

    void OnClicked(LanguageType language)
    {
        Localization.SetLanguage(language);
        // The label is redrawn in the new language using that language's font.
        text.font = font.GetFont(Localization.CurrentLanguage);
        text.text = Localization.GetString(LANGUAGE_SELECT_KEY);

        dropDown.Off();
        toggle = false;
        UpdateArrow();
        // toggle is already false, so UpdateEvent pops the stack (or skips the pop if autoPop is
        // set) and stops listening for Back and Escape.
        UpdateEvent();

        UnityEngine.UI.LayoutRebuilder.ForceRebuildLayoutImmediate(layout);
    }

    public void ToggleDropDown()
    {
        // Called by the button, by the close coroutine and by DropDownOff.
        toggle = !toggle;
        dropDown.OnOff(toggle);

        UpdateEvent();
        onDropDownClicked?.Invoke();
        UpdateArrow();
    }

    void UpdateEvent()
    {
        if (toggle)
        {
            // autoPop is cleared on every open, so only a Back/Escape close skips Pop.
            autoPop = false;

            //드랍다운이 열려있을 때 모달 팝업 이동 방지
            MonoSingleton<UIManager>.Instance.Push(null);
            MonoSingleton<InputManager>.Instance.StartListen(KeyActionType.Back, DropDownOff);
            MonoSingleton<InputManager>.Instance.StartListen(KeyActionType.Escape, DropDownOff);
        }
        else
        {
            if (!autoPop)
            {
                MonoSingleton<UIManager>.Instance.Pop();
            }
            MonoSingleton<InputManager>.Instance.StopListen(KeyActionType.Back, DropDownOff);
            MonoSingleton<InputManager>.Instance.StopListen(KeyActionType.Escape, DropDownOff);
        }
    }

    
    /// <summary>
    /// Acts only on key release while the list is open. Setting autoPop first makes the UpdateEvent
    /// that follows skip Pop.
    /// </summary>
    void DropDownOff(InputState state)
    {
        if (toggle && state == InputState.Up)
        {
            autoPop = true;
            ToggleDropDown();
        }
    }

    void UpdateArrow()
    {
        if (toggle)
        {
            StartCoroutine(WaitCloseInput());
            // The arrow is flipped vertically while the list is open.
            arrow.transform.localScale = Vector3.one.SetY(-1);
        }
        else
        {
            StopAllCoroutines();
            arrow.transform.localScale = Vector3.one;
        }
    }

    private IEnumerator WaitCloseInput()
    {
        // The loop ends once the list closes or the object becomes inactive. The yield comes
        // first, so checking starts on the frame after the list was opened.
        while (toggle && gameObject.activeInHierarchy)
        {
            yield return null;
            // A click on anything tagged Resolution leaves the list open.
            if (Input.GetMouseButtonDown(0) && toggle && !RaycastResolution())
            {
                ToggleDropDown();
                break;
            }
        }
    }

    private bool RaycastResolution()
    {
        UnityEngine.EventSystems.PointerEventData eventData = new UnityEngine.EventSystems.PointerEventData(UnityEngine.EventSystems.EventSystem.current);
        // Raycasts at InputManager's pointer position through the current EventSystem. A hit
        // tagged Resolution anywhere in the results counts.
        eventData.position = new Vector2(MonoSingleton<InputManager>.Instance.MousePosition.x, MonoSingleton<InputManager>.Instance.MousePosition.y);
        List<UnityEngine.EventSystems.RaycastResult> results = new List<UnityEngine.EventSystems.RaycastResult>();
        UnityEngine.EventSystems.EventSystem.current.RaycastAll(eventData, results);

        string resolutionTag = "Resolution";

        foreach (UnityEngine.EventSystems.RaycastResult result in results)
        {
            if (result.gameObject.tag == resolutionTag)
            {
                return true;
            }
        }

        return false;
    }

    private void OnDestroy()
    {
        // Both stop calls run only if the InputManager singleton still exists.
        MonoSingleton<InputManager>.Instance?.StopListen(KeyActionType.Back, DropDownOff);
        MonoSingleton<InputManager>.Instance?.StopListen(KeyActionType.Escape, DropDownOff);
        EventManager.StopListening(EventName.OnResetUserData, LoadLanguage);
    }
}
