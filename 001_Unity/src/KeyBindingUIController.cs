/*
 * Builds one KeyBindingElement per editableAction entry for either the gamepad or keyboard and
 * mouse. It also links the rows for navigation and drives rebinding through InputManager. Pressing
 * a row reaches OnBindingStart, which remembers that row, hands its ActionMap and two ignore lists
 * to InputManager, and shows the input overlay. InputManager's OnRebindFinished then hides the
 * overlay, redraws every row and tells the row that its rebind ended. The reset button restores
 * the defaults for this controller's device side and redraws.
 */
using System;
using System.Collections.Generic;
using Localization;
using UnityEngine;
using UnityEngine.InputSystem;
using UnityEngine.UI;

/// <summary>
/// 키 바인딩 리소스를 가진 객체 생성 및 갱신, 리셋 기능
/// </summary>
public class KeyBindingUIController : MonoBehaviour
{
    [SerializeField]
    private KeyBindingElement elementPrefab;
    [SerializeField]
    private Transform contentRoot;

    /// <summary>
    /// Holds the row being rebound between OnBindingStart and OnRebindFinished, and is null
    /// otherwise.
    /// </summary>
    private KeyBindingElement curRebindingElement;

    [SerializeField]
    private InputActionAsset inputActionAsset;

    [SerializeField]
    private CanvasGroup inputOverlay;

    /// <summary>
    /// Chooses the device side for every row this controller builds, for the ignore lists it sends,
    /// and for which defaults reset restores.
    /// </summary>
    [SerializeField]
    private bool gamePad;

    /// <summary>
    /// One Inspector entry per row: the action to show, its localization key, and whether the row
    /// shows its space.
    /// </summary>
    [Serializable]
    public class KeyActionText
    {
        public KeyActionType actionType;
        public string key;
        public bool hasSpace;

        private IEnumerable<string> GetKeys()
        {
            return EditorLocalizationInfo.LocalizationKeys;
        }
    }

    [SerializeField]
    private List<KeyActionText> editableAction;

    [SerializeField]
    private DefaultSelectUI defaultSelectUI;
    [SerializeField]
    private AutoScroll autoScroll;
    [SerializeField]
    private Selectable resetButton;
    [SerializeField]
    private Selectable backButton;
    [SerializeField]
    private Selectable[] upObjects;

    private List<KeyBindingElement> elements = new List<KeyBindingElement>();


    private void Start()
    {
        for (int i = 0; i < editableAction.Count; i++)
        {
            KeyBindingElement e = Instantiate(elementPrefab, contentRoot);
            KeyActionText action = editableAction[i];

            // The row's ActionMap comes from InputManager for this action type and this
            // controller's device side.
            ActionMap data = MonoSingleton<InputManager>.Instance.GetActionMap(action.actionType, gamePad);
            e.Init(data, inputActionAsset, action.key, gamePad);
            e.OnBindingStart += OnBindingStart;

            if (action.hasSpace)
            {
                e.SetSpace();
            }

            elements.Add(e);
        }

        // Navigation is set after the loop because it links each row to its neighbours in
        // elements.
        SetNavigation();

        if (autoScroll)
        {
            autoScroll.SetBottomGameObjects(elements[elements.Count - 1].Selectable.gameObject);
            autoScroll.SetTopGameObjects(elements[0].Selectable.gameObject);
        }

        if (defaultSelectUI && elements.Count > 0)
            defaultSelectUI.SetSelectable(elements[0].Selectable);

        // Subscribed only after the rows exist; OnDestroy removes the subscription.
        MonoSingleton<InputManager>.Instance.OnRebindFinished += OnRebindFinished;
    }

    private void OnBindingStart(KeyBindingElement element)
    {
        curRebindingElement = element;
        if (gamePad)
        {
            // On the gamepad side, the stick axis paths and the device prefix list are both passed
            // on; InputManager decides how each list is applied.
            string[] ignoreControlpaths = new string[] {
                "<Gamepad>/rightStick/y",
                "<Gamepad>/rightStick/x",
                "<Gamepad>/leftStick/y",
                "<Gamepad>/leftStick/x"
            };

            string[] ignoreControlPaths = new string[]
            {
                    "<GamePad>/",
                    "<VirtualMouse>/",
                    "<Xbox Controller>/"
            };

            MonoSingleton<InputManager>.Instance.OnBindingStart(element.Data, ignoreControlpaths, ignoreControlPaths);
        }
        else
        {
            // On the keyboard side, Escape and anyKey are listed alongside the scroll axis.
            string[] ignoreControlpaths = new string[] {
                "<Mouse>/scroll/y", //마우스 휠도 키로 들어가게 되어 강제로 차단
                "<Keyboard>/escape",
                "<Keyboard>/anyKey"
            };

            string[] ignoreControlPaths = new string[]
            {
                "<Mouse>/",
                "<Keyboard>/",
            };

            MonoSingleton<InputManager>.Instance.OnBindingStart(element.Data, ignoreControlpaths, ignoreControlPaths);
        }
        // The overlay stays up until OnRebindFinished hides it.
        inputOverlay.gameObject.SetActive(true);
    }

    private void OnRebindFinished(InputActionRebindingExtensions.RebindingOperation operation)
    {
        // This handler runs for every rebind InputManager reports, not only ones started here, so
        // curRebindingElement may be null. All rows are redrawn, not just the one that was
        // rebound.
        inputOverlay.gameObject.SetActive(false);
        UpdateUI();
        curRebindingElement?.OnBindingEnd();
        curRebindingElement = null;
    }

    public void OnResetButtonClicked()
    {
        if (gamePad)
        {
            MonoSingleton<InputManager>.Instance.ResetGamepadSetting();
        }
        else
        {
            MonoSingleton<InputManager>.Instance.ResetKeyMouseSetting();
        }
        // Rows are redrawn after the reset so they show the restored default paths.
        UpdateUI();
    }

    private void UpdateUI()
    {
        foreach (var element in elements)
        {
            element.UpdateUI();
        }
    }

    /// <summary>
    /// Links the rows into an explicit vertical chain. For example, with rows A, B and C, B goes up
    /// to A and down to C. A has no up link unless upObjects exist, and C goes down to resetButton
    /// when one is set. Right mirrors down.
    /// </summary>
    private void SetNavigation()
    {
        void ChangeNavigation(Selectable selectable, Selectable target, NavigationOnOff.NavigationDir dir)
        {
            var navigation = selectable.navigation;

            switch (dir)
            {
                case NavigationOnOff.NavigationDir.Up:
                    navigation.selectOnUp = target;
                    break;
                case NavigationOnOff.NavigationDir.Down:
                    navigation.selectOnDown = target;
                    break;
                case NavigationOnOff.NavigationDir.Left:
                    navigation.selectOnLeft = target;
                    break;
                case NavigationOnOff.NavigationDir.Right:
                    navigation.selectOnRight = target;
                    break;
            }

            selectable.navigation = navigation;
        }

        for (int i = 0; i < elements.Count; i++)
        {
            Navigation navigation = elements[i].Selectable.navigation;
            navigation.mode = Navigation.Mode.Explicit;

            if (i > 0)
            {
                navigation.selectOnUp = elements[i - 1].Selectable;
                navigation.selectOnLeft = elements[i - 1].Selectable;
            }

            if (i < elements.Count - 1)
            {
                navigation.selectOnDown = elements[i + 1].Selectable;
                navigation.selectOnRight = elements[i + 1].Selectable;
            }

            // Left is overwritten here on every row, so the selectOnLeft set from the previous row
            // never survives. Left always leads to backButton, which is null if unset.
            navigation.selectOnLeft = backButton;
            elements[i].Selectable.navigation = navigation;
        }

        if (resetButton)
        {
            ChangeNavigation(elements[elements.Count - 1].Selectable, resetButton, NavigationOnOff.NavigationDir.Down);
            ChangeNavigation(resetButton, elements[elements.Count - 1].Selectable, NavigationOnOff.NavigationDir.Up);
        }

        if (backButton)
        {
            // backButton's right link is filled only when it is empty, so a link set in the
            // Inspector is kept.
            if (backButton.navigation.selectOnRight == null)
            {
                ChangeNavigation(backButton, elements[0].Selectable, NavigationOnOff.NavigationDir.Right);
            }
        }

        // Every up object leads down to the first row, but the first row leads up only to
        // upObjects[0].
        if (upObjects != null && upObjects.Length > 0)
        {
            foreach (var upObject in upObjects)
            {
                ChangeNavigation(upObject, elements[0].Selectable, NavigationOnOff.NavigationDir.Down);
            }
            ChangeNavigation(elements[0].Selectable, upObjects[0], NavigationOnOff.NavigationDir.Up);
        }
    }

    private void OnDestroy()
    {
        // Unsubscribes only while the InputManager singleton still exists.
        if (MonoSingleton<InputManager>.Instance)
            MonoSingleton<InputManager>.Instance.OnRebindFinished -= OnRebindFinished;
    }
}
