/*
 * Shows or hides this block's game object in response to global events: when a tool is selected
 * the block turns on only if its level is below the tool's size level, and the two "all" events
 * force it on or off. Handlers are registered in Awake and removed in OnDestroy.
 */
using Sirenix.OdinInspector;
using UnityEngine;

[RequireComponent(typeof(Collider))]
public class AntiqueBlock : MonoBehaviour
{
    [SerializeField, Range(0, 5)] private int level = 1;
    public int Level => level;

    [SerializeField] Collider collider;
    public Collider Collider => collider;

    private void Awake()
    {
        // Registering in Awake rather than OnEnable keeps these handlers alive while the object is
        // inactive, so a later event can reactivate it.
        EventManager<ToolBase>.StartListening(EventName.OnToolSelected, OnToolSelected);
        EventManager.StartListening(EventName.OnAntiqueBlockInactiveAll, Inactive);
        EventManager.StartListening(EventName.OnAntiqueBlockActiveAll, Active);

        if (collider is null)
        {
            collider = GetComponent<Collider>();
        }
    }

    private void OnValidate()
    {
        if(collider is null)
        {
            collider = GetComponent<Collider>();
        }
    }
    private void OnToolSelected(ToolBase tool)
    {
        // For example, level 1 with SizeLevel 2 activates, while SizeLevel 1 deactivates.
        if (level < tool.SizeLevel)
        {
            Active();
        }
        else
        {
            Inactive();
        }
    }

    public void Active()
    {
        this.gameObject.SetActive(true);
    }

    public void Inactive()
    {
        this.gameObject.SetActive(false);
    }
    void OnDestroy()
    {
        EventManager.StopListening(EventName.OnAntiqueBlockInactiveAll, Inactive);
        EventManager.StopListening(EventName.OnAntiqueBlockActiveAll, Active);
        EventManager<ToolBase>.StopListening(EventName.OnToolSelected, OnToolSelected);
    }
}
