/*
 * Manages gamepad focus over a static stack of DefaultSelectUI pages, where the last page added is
 * the current one. Adding a page selects its CurSelectable when a gamepad is in use; removing one
 * restores focus on the new top. With a mouse, both clear the selection. When nothing is focused,
 * OnNavigate selects the top page's selectable and switches navigation events off. LateUpdate
 * switches them back on once a selection has held for more than WAIT_TIME.
 */
using System.Collections.Generic;
using UnityEngine;
using UnityEngine.EventSystems;
using UnityEngine.UI;
using UnityEngine.InputSystem;
using Antique.Utils.Extensions;

public class UINavigation : MonoBehaviour
{
    [SerializeField]
    private EventSystem eventSystem;

    /// <summary>
    /// Static so pages can register from anywhere. InitStatic empties it at subsystem registration,
    /// so each play session starts clean even without a domain reload.
    /// </summary>
    private static List<DefaultSelectUI> selectables = new List<DefaultSelectUI>();

    private bool selectedExist = true;

    private float timer;
    private const float WAIT_TIME = 0.23f;

    private void LateUpdate()
    {
        if (EventSystem.current.currentSelectedGameObject == null)
        {
            selectedExist = false;
            return;
        }

        // The timer restarts on the frame a selection appears after none.
        if (!selectedExist)
        {
            selectedExist = true;
            timer = 0f;
        }

        if (selectedExist)
        {
            timer += Time.deltaTime;

            // Example: at 60 fps, 14 frames (about 0.233 s) with a selection pass before
            // navigation events resume.
            if (timer > WAIT_TIME)
            {
                eventSystem.sendNavigationEvents = true;
            }
        }
    }

    public void OnNavigate(InputAction.CallbackContext context)
    {
        if (!context.performed)
        {
            return;
        }

        if (selectables.Count == 0)
        {
            return;
        }

        // Handles only gamepad input, and only while VMouse is inactive.
        if (!MonoSingleton<InputManager>.Instance.IsGamePad || VMouse.Active)
            return;

        if (context.valueType != typeof(Vector2))
        { 
            return;
        }
        // A neutral stick or d-pad value is ignored.
        if (context.ReadValue<Vector2>() == Vector2.zero)
        {
            return;
        }

        // Acts only when nothing is selected; otherwise the EventSystem moves focus itself.
        if (!EventSystem.current.currentSelectedGameObject)
        {     
            var defaultSelectable = selectables[selectables.Count - 1].CurSelectable;
            
            if (defaultSelectable)
            {
                defaultSelectable.Select();
                // Navigation stays off until LateUpdate sees this selection held for more than
                // WAIT_TIME.
                eventSystem.sendNavigationEvents = false;
            }
        }
    }

    public static void AddDefaultSelectUI(DefaultSelectUI ui)
    {
        if (MonoSingleton<InputManager>.Instance == null)
            return;

        // Duplicates are not checked, so adding the same page twice puts it on the stack twice.
        selectables.Add(ui);

        if (MonoSingleton<InputManager>.Instance.IsGamePad)
        {
            if (ui.CurSelectable)
            {
                ui.CurSelectable.Select();
            }
            else
            {
                EventSystem.current.SetSelectedGameObject(null);
            }
        }
        else
        {
            EventSystem.current.SetSelectedGameObject(null);
        }
    }

    public static void RemoveDefaultSelectUI(DefaultSelectUI ui)
    {
        if (MonoSingleton<InputManager>.Instance == null)
            return;
        
        // List.Remove drops only the first matching entry and ignores a page that is not present.
        selectables.Remove(ui);

        if (MonoSingleton<InputManager>.Instance.IsGamePad)
        {
            if (selectables.Count > 0)
            {
                // The new top page resets its default selectable before its CurSelectable is
                // selected.
                selectables[selectables.Count - 1].SelectDefaultSelectable();
                selectables[selectables.Count - 1].CurSelectable?.Select();
            }
            else
            {
                EventSystem.current.SetSelectedGameObject(null);
            }
        }
        else
        {
            EventSystem.current.SetSelectedGameObject(null);
        }
    }

    /// <summary>
    /// True only when ui is the last page added; false on an empty stack.
    /// </summary>
    public static bool IsCurPage(DefaultSelectUI ui)
    {
        if (selectables.Count > 0)
        {
            return selectables[selectables.Count - 1] == ui;
        }

        return false;
    }

    [RuntimeInitializeOnLoadMethod(RuntimeInitializeLoadType.SubsystemRegistration)]
    private static void InitStatic()
    {
        selectables = new List<DefaultSelectUI>();
    }
    
    /// <summary>
    /// Empties the stack without touching the current selection.
    /// </summary>
    public static void ResetSelectUI()
    {
        selectables.Clear();
    }
}
