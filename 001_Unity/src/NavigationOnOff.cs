/*
 * Keeps one navigation direction of this button pointing at the first entry in
 * sequentialSelectables that is both interactable and active in the hierarchy. When no entry
 * qualifies, that direction points at nothing. The check runs every frame, so the link follows
 * entries as they appear, vanish or change interactability.
 */
using System.Collections;
using System.Collections.Generic;
using UnityEngine;
using UnityEngine.EventSystems;
using UnityEngine.UI;

public class NavigationOnOff : MonoBehaviour
{
    public enum NavigationDir
    {
        Up, Down, Left, Right
    }

    private Selectable mySelectable;

    private Selectable curNavigation;

    [SerializeField]
    private List<Selectable> sequentialSelectables;

    [SerializeField]
    private NavigationDir dir;

    private IEnumerator Start()
    {
        mySelectable = GetComponent<Button>();

        // mySelectable is assigned before this yield, so Update, which starts in the same frame,
        // already has it; the first explicit SetNavigation runs a frame later.
        yield return null;

        SetNavigation();
    }

    private void Update()
    {
        SetNavigation();
    }

    private void SetNavigation()
    {
        foreach (var button in sequentialSelectables)
        {
            if (button.interactable && button.gameObject.activeInHierarchy)
            {
                // Navigation is written only when the target changes, so a steady state costs no
                // reassignment.
                if (curNavigation != button)
                {
                    ChangeNavigation(button);
                }
                return;
            }
        }

        ChangeNavigation(null);
    }

    private void ChangeNavigation(Selectable selectable)
    {
        // Navigation is a struct: the copy is edited and then assigned back at the end, or the
        // change would be lost.
        var navi = mySelectable.navigation;

        switch (dir)
        {
            case NavigationDir.Up:
                navi.selectOnUp = selectable;
                break;
            case NavigationDir.Down:
                navi.selectOnDown = selectable;
                break;
            case NavigationDir.Left:
                navi.selectOnLeft = selectable;
                break;
            case NavigationDir.Right:
                navi.selectOnRight = selectable;
                break;
        }

        curNavigation = selectable;
        mySelectable.navigation = navi;
    }
}
