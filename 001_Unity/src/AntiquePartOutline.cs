/*
 * Links an OutlineControl to the nearest AntiquePart's hover events, so the outline turns on when
 * the mouse enters the part and off when it leaves.
 */
using UnityEngine;

public class AntiquePartOutline : MonoBehaviour
{
    [SerializeField] OutlineControl outlineControl;
    private void Awake() {
        AntiquePart antiquePart = GetComponentInParent<AntiquePart>();

        if (antiquePart == null)
        {
            antiquePart = transform.parent.GetComponentInParent<AntiquePart>();
            if (antiquePart == null)
            {
                return;
            }
        }

        // Without an outline control nothing is linked. The listeners added below are never
        // removed.
        if (outlineControl == null)
        {
            return;
        }

        antiquePart.OnMouseEnterAction.AddListener(outlineControl.ActiveOutline);
        antiquePart.OnMouseExitAction.AddListener(outlineControl.InactiveOutline);
    }

}
