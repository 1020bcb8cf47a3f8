/*
 * Acts as the resting state of an unselected tool. At Start, each non-particle renderer with
 * _AlphaOffset has its value cached and is set to 1. On exit, each value tweens back to its cached
 * amount over one second. While active, the state listens for hover and selection events on the
 * tool. It fires onMouseEnter once per hover and moves to Selected only when no UI panel is open.
 */
using System.Collections.Generic;
using DG.Tweening;
using UnityEngine;
using UnityEngine.Events;

public class UnSelectState : ToolState
{
    /// <summary>
    /// Original _AlphaOffset per renderer, restored when the state exits.
    /// </summary>
    private Dictionary<Renderer, float> alphaOffsetDict = new Dictionary<Renderer, float>();
    Renderer[] renderers;
    bool entered;

    [SerializeField] UnityEvent onMouseEnter;
    [SerializeField] UnityEvent onMouseExit;

    public override void OnAwake()
    {
        base.OnAwake();
        renderers = Parent.ToolVisual.GetComponentsInChildren<Renderer>();
        alphaOffsetDict = new Dictionary<Renderer, float>();
    }

    private void Start()
    {
        // Relies on the renderers array having been filled in OnAwake before Start runs.
        foreach (var renderer in renderers)
        {
            if (renderer is ParticleSystemRenderer)
                continue;
            // Accessing renderer.material gives each renderer its own material instance, so the
            // changes affect this tool only.
            if (renderer.material.HasProperty("_AlphaOffset"))
            {
                alphaOffsetDict.Add(renderer, renderer.material.GetFloat("_AlphaOffset"));
                renderer.material.SetFloat("_AlphaOffset", 1f);
            }
        }
    }

    public override void OnEnter()
    {
        base.OnEnter();
        Parent.Event.StartListening(ToolEvents.OnSelected, OnSelected);
        Parent.Event.StartListening(ToolEvents.OnMouseEnter, EnterMouse);
        Parent.Event.StartListening(ToolEvents.OnTouchOverlapped, OverlapMouse);
        Parent.Event.StartListening(ToolEvents.OnMouseExit, ExitMouse);
    }

    public override void OnExit()
    {
        base.OnExit();
        Parent.Event.StopListening(ToolEvents.OnSelected, OnSelected);
        Parent.Event.StopListening(ToolEvents.OnMouseEnter, EnterMouse);
        Parent.Event.StopListening(ToolEvents.OnTouchOverlapped, OverlapMouse);
        Parent.Event.StopListening(ToolEvents.OnMouseExit, ExitMouse);

        foreach (var renderer in renderers)
        {
            if (renderer is ParticleSystemRenderer)
                continue;
            if (alphaOffsetDict.ContainsKey(renderer) && renderer.material.HasProperty("_AlphaOffset"))
            {
                // Stops any earlier tween on the material so the new fade does not compete with
                // it.
                renderer.material.DOKill();
                renderer.material.SetFloat("_DitherBlend", 1f);
                renderer.material.DOFloat(alphaOffsetDict[renderer], "_AlphaOffset", 1f);
            }
        }

        // Clears the hover and fires onMouseExit even when no hover was recorded.
        ExitMouse();
    }

    void EnterMouse()
    {
        if (entered)
            return;

        entered = true;
        onMouseEnter?.Invoke();
    }

    void OverlapMouse()
    {
        // An overlap marks the hover without firing onMouseEnter.
        if (!entered)
            entered = true;
    }

    void ExitMouse()
    {
        entered = false;
        onMouseExit?.Invoke();
    }

    void OnSelected()
    {
        // Selection is ignored while any UI panel is open.
        if (MonoSingleton<UIManager>.Instance.PanelEmpty)
            Parent.FSM.ChangeState(ToolStateName.Selected);
    }
}
