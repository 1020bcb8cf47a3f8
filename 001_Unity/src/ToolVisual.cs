/*
 * Gathers a tool's visual children under a generated VISUAL root so they can be shown or hidden
 * together, and drives SelectEffect colour effects and the shader highlight on the tool's
 * renderers. The highlight follows global events: every tool uses the broadcast strength except
 * the selected one, whose highlight is set to zero. Subscriptions are made in Awake and removed in
 * OnDestroy.
 */
using System.Collections.Generic;
using UnityEngine;

public class ToolVisual : MonoBehaviour
{
    [SerializeField] private List<Transform> inactiveIgnoreList = new List<Transform>();

    private Transform visualRoot;
    public Transform VisualRoot => visualRoot;

    private SelectEffect[] selectEffects;
    private Renderer[] renderers;

    private ToolBase curSelectedTool;
    private float globalHighlight;

    private Transform toolBase;

    void Awake()
    {
        // The parent is the tool object itself, and comparing it with the selected ToolBase's
        // transform tells whether this visual belongs to the selected tool.
        toolBase = transform.parent;

        visualRoot = new GameObject("VISUAL").transform;
        visualRoot.SetParent(transform);
        visualRoot.transform.localPosition = Vector3.zero;
        visualRoot.transform.localRotation = Quaternion.identity;
        visualRoot.transform.localScale = Vector3.one;

        // Renderers and effects are collected once here, so children added later are neither
        // highlighted nor blinked.
        renderers = GetComponentsInChildren<Renderer>();
        selectEffects = GetComponentsInChildren<SelectEffect>();

        for (int i = 0; i < transform.childCount; i++)
        {
            Transform child = transform.GetChild(i);

            if (child == visualRoot)
                continue;

            // Children in inactiveIgnoreList stay directly under this object and are not affected
            // by Active and Inactive.
            if (inactiveIgnoreList.Contains(child))
                continue;

            child.SetParent(visualRoot);
            // SetParent removes the child from this transform's child list, shifting later
            // children down one index, so the same index is checked again.
            i--;
        }

        EventManager<Color>.StartListening(EventName.OnChangeDirtyColor, SetDirtyColor);

        EventManager<float>.StartListening(EventName.OnSetHighlightStrength, OnSetHighlightStrength);

        EventManager<ToolBase>.StartListening(EventName.OnToolSelected, OnSelectTool);
        EventManager.StartListening(EventName.OnToolDeselected, OnDeselectTool);
    }

    public void Active()
    {
        visualRoot.gameObject.SetActive(true);
    }

    public void Inactive()
    {
        visualRoot.gameObject.SetActive(false);
    }

    public void Blink(Color color)
    {
        foreach (SelectEffect selectEffect in selectEffects)
        {
            selectEffect.Blink(color, 0.6f, 0.65f);
        }
    }

    public void FadeColor(Color color, float duration)
    {
        foreach (SelectEffect selectEffect in selectEffects)
        {
            selectEffect.ChangeColorFade(color, 1f, duration);
        }
    }

    public void SelectEffectOff()
    {
        foreach (SelectEffect selectEffect in selectEffects)
        {
            selectEffect.StopSequence();
        }
    }

    public void BarnacleHit()
    {
        Color c = Color.red;
        c.a = 0.5f;
        FadeColor(c, 0.3f);
    }

    public void ToolSelect()
    {
        Blink(Color.cyan);
    }

    private void SetDirtyColor(Color color)
    {
        foreach (var renderer in renderers)
        {
            // Accessing renderer.material gives each renderer its own material instance, so these
            // colour and strength changes do not touch shared materials.
            renderer.material.SetColor("_HighlightColorDirty", color);
        }
    }

    private void OnSetHighlightStrength(float strength)
    {
        // The strength is remembered even while this tool is selected, so it can be restored when
        // the tool is deselected or another tool is picked.
        globalHighlight = strength;

        if (!curSelectedTool || toolBase != curSelectedTool.transform)
        {
            SetHighlightStrength(strength);
        }
    }

    private void OnSelectTool(ToolBase tool)
    {
        curSelectedTool = tool;

        if (tool && toolBase == tool.transform)
        {
            SetHighlightStrength(0f);
        }
        else
        {
            SetHighlightStrength(globalHighlight);
        }
    }

    private void OnDeselectTool()
    {
        if (curSelectedTool && toolBase == transform.parent)
        {
            SetHighlightStrength(globalHighlight);
        }
        curSelectedTool = null;
    }

    private void SetHighlightStrength(float sample)
    {
        foreach (var renderer in renderers)
        {
            if (renderer is ParticleSystemRenderer)
                continue;
            renderer.material.SetFloat("_HighlightStrength", sample);
        }
    }

    void OnDestroy()
    {
        EventManager<Color>.StopListening(EventName.OnChangeDirtyColor, SetDirtyColor);

        EventManager<float>.StopListening(EventName.OnSetHighlightStrength, OnSetHighlightStrength);

        EventManager<ToolBase>.StopListening(EventName.OnToolSelected, OnSelectTool);
        EventManager.StopListening(EventName.OnToolDeselected, OnDeselectTool);
    }
}
