/*
 * Tracks which Selectable a UI page should start from and registers the page with UINavigation.
 * The first interactable, active entry in selectableList becomes curSelectable. While the page is
 * current in UINavigation, an empty selection resets curSelectable to that default, and any new
 * selection is tracked. With a gamepad, losing the selection or having it deactivated registers
 * the page again. Enabling registers the page one frame later; disabling unregisters it, except
 * during quit or destruction.
 */
using System.Collections;
using System.Collections.Generic;
using UnityEngine;
using UnityEngine.EventSystems;
using UnityEngine.UI;

public class DefaultSelectUI : MonoBehaviour
{
    [SerializeField]
    private List<Selectable> selectableList;

    public IReadOnlyList<Selectable> SelectableList => selectableList;

    private Selectable curSelectable;
    public Selectable CurSelectable => curSelectable;

    private GameObject prevSelected;

    private bool quit;

    private void Start()
    {
        SelectDefaultSelectable();
    }

    private void Update()
    {
        var selectObject = EventSystem.current.currentSelectedGameObject;
        if (UINavigation.IsCurPage(this))
        {
            if (selectObject == null)
            {
                SelectDefaultSelectable();
            }
            else if (selectObject != prevSelected)
            {
                // Can be null if the selected object has no Selectable component.
                curSelectable = selectObject.GetComponent<Selectable>();
            }

            // prevSelected changes only while this page is current.
            prevSelected = selectObject;
        }

        if (InputManager.Instance.IsGamePad)
        {
            if (selectObject == null || selectObject.activeInHierarchy == false)
            {
                UINavigation.AddDefaultSelectUI(this);
            }
        }
    }

    public void SelectDefaultSelectable()
    {
        // Null entries are skipped; if no entry qualifies, curSelectable ends up null.
        foreach (var select in selectableList)
        {
            if (select == null)
            {
                continue;
            }

            if (select.interactable && select.gameObject.activeInHierarchy)
            {
                curSelectable = select;
                return;
            }
        }

        curSelectable = null;
    }

    private void OnEnable()
    {
        StartCoroutine(C_Select());
    }

    private IEnumerator C_Select()
    {
        // Waits one frame, so the check below sees the hierarchy's state after this enable.
        yield return null;
        
        if (gameObject.activeInHierarchy)
        {
            SelectDefaultSelectable();
            UINavigation.AddDefaultSelectUI(this);
        }
    }

    private void OnApplicationQuit()
    {
        quit = true;
    }

    private void OnDestroy()
    {
        quit = true;
    }

    private void OnDisable()
    {
        // OnDisable also runs during shutdown and destruction; quit makes it leave UINavigation
        // untouched in those cases.
        if (quit)
        {
            return;
        }

        UINavigation.RemoveDefaultSelectUI(this);
        SelectDefaultSelectable();
    }

    public void SetSelectable(Selectable selectable)
    {
        // Replaces the whole list with this single entry, dropping all earlier entries.
        selectableList = new() { selectable };
    }
}
