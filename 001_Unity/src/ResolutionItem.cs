/*
 * One row of the resolution list. It shows its width x height, lights a highlight while the
 * pointer is over it, and passes itself to OnClicked when OnPressButton runs.
 */
using UnityEngine;
using UnityEngine.EventSystems;
using UnityEngine.UI;
using System;
using TMPro;
using InHouse.UILibrary.Runtime.OnOff;

public class ResolutionItem : MonoBehaviour, IPointerEnterHandler, IPointerExitHandler
{
    [SerializeField]
    private TMP_Text text;
    [SerializeField]
private OnOffBase hoverOnOff;
    [SerializeField]
    private Selectable selectable;
    public Selectable Selectable => selectable;
    private Vector2Int resolution;

    /// <summary>
    /// ResolutionDropDown subscribes with +=. The internal setter limits assignment to this
    /// assembly.
    /// </summary>
    public Action<ResolutionItem> OnClicked { get; internal set; }
    public Vector2Int Resolution => resolution;

    public void Init(Resolution res)
    {
        // Only width and height are kept; the refresh rate is dropped.
        resolution.x = res.width;
        resolution.y = res.height;

        text.text = string.Format("{0} x {1}", res.width, res.height);
    }

    public void OnPressButton()
    {
        OnClicked?.Invoke(this);
    }

    public void OnPointerEnter(PointerEventData eventData)
    {
        hoverOnOff.On();
    }

    public void OnPointerExit(PointerEventData eventData)
    {
        hoverOnOff.Off();
    }
}
