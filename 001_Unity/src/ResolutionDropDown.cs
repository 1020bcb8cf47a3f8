/*
 * Custom resolution picker. It builds one ResolutionItem per distinct width and height in
 * Screen.resolutions, chains their navigation, and applies a picked size through an
 * OnChangeResolution event and ScreenUtils. Opening the list pushes a null entry on the UIManager
 * stack and listens for Back and Escape. Closing removes those listeners and pops the entry,
 * unless Back or Escape closed it (autoPop). While the list is open, a coroutine closes it on a
 * left click that hits nothing tagged Resolution, and the arrow is flipped vertically.
 */
using System.Collections.Generic;
using System.Collections;
using UnityEngine;
using Antique.Utils.Extensions;
using TMPro;
using InHouse.UILibrary.Runtime.OnOff;
using UnityEngine.EventSystems;
using UnityEngine.UI;

public class ResolutionDropDown : MonoBehaviour
{
    [SerializeField]
    private ResolutionItem itemPrefab;
    
    [SerializeField]
    private Transform root;

    [SerializeField]
    private TMP_Text text;

    [SerializeField]
    private OnOffGameObject dropDown;
    
    /// <summary>
    /// True while the list is open; an open list owns exactly one UIManager push, which UpdateEvent
    /// undoes on close.
    /// </summary>
    private bool toggle = false;

    [SerializeField]
    private UnityEngine.Events.UnityEvent onDropDownClicked;

    [SerializeField]
    private Transform arrow;

    [SerializeField]
    private TitleButton titleButton;

    [SerializeField]
    private AutoScroll autoScroll;

    [SerializeField]
    private DefaultSelectUI defaultSelectUI;

    private List<Vector2Int> resList = new List<Vector2Int>();

    private Vector2Int currentResolution;
    /// <summary>
    /// Set when Back or Escape closes the list; UpdateEvent then skips its own Pop.
    /// </summary>
    private bool autoPop;

    private void Start()
    {
        GenerateItems();
        Init();
        
        EventManager.StartListening(EventName.OnResetUserData, OnResetUserData);
    }

    private void OnEnable()
    {
        // The list always starts closed here; if it was open, OnDisable has already popped its
        // stack entry.
        dropDown.Off();
        toggle = false;
        UpdateArrow();
    }

    private void OnDisable()
    {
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

        var itemList = new List<ResolutionItem>();

        foreach (var res in Screen.resolutions)
        {
            var resVec = new Vector2Int(res.width, res.height);

            // Sizes listed at several refresh rates collapse to one item. Find returns default
            // (0,0) when nothing matches, so x == 0 means the size is new.
            var find = resList.Find((x) => x.x == resVec.x && x.y == resVec.y);

            if (find.x == 0)
            {
                var item = Instantiate(itemPrefab, root);
                item.Init(res);
                item.OnClicked += OnClicked;
                resList.Add(resVec);
                itemList.Add(item);
            }
        }

        // The first item becomes the default selection and top scroll anchor; the last becomes the
        // bottom anchor.
        if (itemList.Count > 0)
        {
            defaultSelectUI.SetSelectable(itemList[0].Selectable);
            autoScroll.SetTopGameObjects(itemList[0].gameObject);
            autoScroll.SetBottomGameObjects(itemList[^1].gameObject);

            for (int i = 0; i < itemList.Count; i++)
            {
                //버튼 navigation 설정
                var navigation = itemList[i].Selectable.navigation;

                // Explicit mode makes the links below the only routes. Up and Left lead to the
                // previous item, Down and Right to the next item, in list order.
                navigation.mode = Navigation.Mode.Explicit;

                if (i > 0)
                {
                    navigation.selectOnUp = itemList[i - 1].Selectable;
                    navigation.selectOnLeft = itemList[i - 1].Selectable;
                }

                if (i < itemList.Count - 1)
                {
                    navigation.selectOnDown = itemList[i + 1].Selectable;
                    navigation.selectOnRight = itemList[i + 1].Selectable;
                }

                itemList[i].Selectable.navigation = navigation;
            }
        }
    }

    private void OnClicked(ResolutionItem res)
    {
        currentResolution = res.Resolution;

        text.text = string.Format("{0} x {1}", currentResolution.x, currentResolution.y);

        // Listeners get the new size as the argument; the event fires before
        // ScreenUtils.SetResolution runs.
        EventManager<Vector2Int>.TriggerEvent(EventName.OnChangeResolution, currentResolution);

        ScreenUtils.SetResolution(currentResolution);

        dropDown.Off();

        toggle = false;

        UpdateEvent();
        UpdateArrow();
    }

    /// <summary>
    /// Shows the size that ScreenUtils reports now. It also runs on a user-data reset.
    /// </summary>
    private void Init()
    {
        ScreenUtils.UpdateCurrentScreen();

        currentResolution = ScreenUtils.CurrentResolution;
        text.text = string.Format("{0} x {1}", currentResolution.x, currentResolution.y);
    }

    public void ToggleDropDown()
    {
        // Order: UpdateEvent pushes or pops the stack first, then the list is shown or hidden,
        // then onDropDownClicked fires and the arrow and click watcher update.
        toggle = !toggle;

        UpdateEvent();

        dropDown.OnOff(toggle);

        onDropDownClicked?.Invoke();
        UpdateArrow();
    }

    private void UpdateEvent()
    {
        if (toggle)
        {
            autoPop = false;
            // A null page marks the open list on the UIManager stack; Pop on close removes it.
            UIManager.Instance.Push(null);
            
            MonoSingleton<InputManager>.Instance.StartListen(KeyActionType.Back, DropDownOff);
            MonoSingleton<InputManager>.Instance.StartListen(KeyActionType.Escape, DropDownOff);
        }
        else
        {
            if (!autoPop)
                UIManager.Instance.Pop();
            
            MonoSingleton<InputManager>.Instance.StopListen(KeyActionType.Back, DropDownOff);
            MonoSingleton<InputManager>.Instance.StopListen(KeyActionType.Escape, DropDownOff);
        }
    }
    
    private void UpdateArrow()
    {
        if (toggle)
        {
            StartCoroutine(WaitCloseInput());
            // SetY(-1) mirrors the arrow vertically while the list is open.
            arrow.transform.localScale = Vector3.one.SetY(-1);
        }
        else
        {
            // This also ends WaitCloseInput.
            StopAllCoroutines();
            arrow.transform.localScale = Vector3.one;
        }
    }

    private IEnumerator WaitCloseInput()
    {
        // Yielding first keeps a press in the frame that opened the list from counting. Any later
        // left press whose raycast hits no Resolution-tagged object closes the list.
        while (toggle && gameObject.activeInHierarchy)
        {
            yield return null;

            if (Input.GetMouseButtonDown(0) && toggle && !RaycastResolution())
            {
                ToggleDropDown();

                break;
            }
        }
    }

    private void DropDownOff(InputState state)
    {
        // Acts only on key release and only while open, so a late call after closing does nothing.
        if (toggle && state == InputState.Up)
        {
            // Must be set before ToggleDropDown, whose UpdateEvent reads it to skip Pop.
            autoPop = true;
            ToggleDropDown();
        }
    }

    /// <summary>
    /// Raycasts all UI at the InputManager's mouse position and returns true if any hit is tagged
    /// Resolution.
    /// </summary>
    private bool RaycastResolution()
    {
        PointerEventData data = new PointerEventData(EventSystem.current)
        {
            position = new Vector2(MonoSingleton<InputManager>.Instance.MousePosition.x, MonoSingleton<InputManager>.Instance.MousePosition.y)
        };

        List<RaycastResult> list = new List<RaycastResult>();
        EventSystem.current.RaycastAll(data, list);

        string back = "Resolution";

        foreach (var result in list)
        {
            if (result.gameObject.tag == back)
            {
                return true;
            }
        }

        return false;
    }

    private void OnResetUserData()
    {
        Init();
    }

    private void OnDestroy()
    {
        // The ?. skips unsubscribing when no InputManager instance exists during teardown.
        MonoSingleton<InputManager>.Instance?.StopListen(KeyActionType.Back, DropDownOff);
        MonoSingleton<InputManager>.Instance?.StopListen(KeyActionType.Escape, DropDownOff);
        EventManager.StopListening(EventName.OnResetUserData, OnResetUserData);
    }
}
