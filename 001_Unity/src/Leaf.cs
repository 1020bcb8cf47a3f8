/*
 * Base class for detachable pieces. While a tool is in use and a BarnacleDetector-tagged collider
 * hits, the piece detaches by chance. It then runs the subclass OnDetached, the UnityEvent and
 * DetachedAction, unparents itself and is destroyed after destroyDelay. Tool use, tool selection
 * and game clear arrive through EventManager and are subscribed only when detectActive is set.
 * Subclasses hook in through ChildAwake and OnDetached.
 */
using System;
using System.Collections.Generic;
using UnityEngine;
using UnityEngine.Events;

public class Leaf : MonoBehaviour
{
    [SerializeField] private UnityEvent onDetached;
    [SerializeField] private float destroyDelay = 2f;
    [SerializeField] private float percentage = 75f;

    [SerializeField] protected bool detectActive = true;
    
    private bool usingTool;
    private bool destroyed;

    [SerializeField] private List<ToolType> ignoreLists;
    protected bool ignoreCollider;
    
    public System.Action<Leaf> DetachedAction { get; set; }

    private void Awake()
    {
        if (detectActive)
        {
            // Swaps places with its parent: the leaf moves up to the grandparent and its old
            // parent becomes its child. A leaf with no parent throws here.
            var parent = transform.parent;
            transform.SetParent(parent.parent);
            parent.SetParent(transform);
            EventManager<ToolDataSO>.StartListening(EventName.OnToolSelected, OnToolSelected);
            EventManager.StartListening(EventName.OnToolUseStart, StartUsingTool);
            EventManager.StartListening(EventName.OnToolUseFinish, FinishUsingTool);
            EventManager.StartListening(EventName.OnGameClear, Destroy);

        }

        ChildAwake();
    }

    protected virtual void ChildAwake()
    {
        
    }

    private void OnCollisionEnter(Collision other)
    {
        if (!usingTool || destroyed || !detectActive || ignoreCollider)
            return;

        if (other.gameObject.CompareTag("BarnacleDetector"))
        {
            DetachLeaf(other);
        }
    }

    /// <summary>
    /// Public so DestroyMeshes and Tree can call it directly. Those calls skip the tool-use,
    /// detectActive and ignore checks, and only destroyed and the chance roll apply.
    /// </summary>
    public void DetachLeaf(Collision other)
    {
        if (destroyed)
            return;

        // With percentage 75, a roll above 75 fails, which gives about a 75% chance. A failed roll
        // leaves the leaf intact, so a later hit can try again.
        if (UnityEngine.Random.Range(0, 100f) > percentage)
            return;
        
        // The flag is set before the callbacks, so a re-entrant call returns at once.
        destroyed = true;
        
        OnDetached(other);

        onDetached?.Invoke();

        DetachedAction?.Invoke(this);
        
        transform.SetParent(null);
        
        Destroy(gameObject, destroyDelay);
    }

    /// <summary>
    /// Game clear removes leaves that have not yet detached immediately and still notifies
    /// listeners. Leaves that are already detached are left to their delayed destroy.
    /// </summary>
    private void Destroy()
    {
        if (!destroyed)
        {
            Destroy(gameObject);
            DetachedAction?.Invoke(this);
            destroyed = true;
        }
    }

    protected virtual void OnDetached(Collision other)
    {
        
    }

    private void StartUsingTool()
    {
        usingTool = true;
    }

    private void FinishUsingTool()
    {
        usingTool = false;
    }

    private void OnToolSelected(ToolDataSO toolData)
    {
        if (ignoreLists == null)
            return;
        
        var ignore = ignoreLists.Contains(toolData.toolType);

        // Each tool selection replaces the flag, so the ignore rule follows the current tool only.
        ignoreCollider = ignore;
    }
    

    private void OnDestroy()
    {
        EventManager<ToolDataSO>.StopListening(EventName.OnToolSelected, OnToolSelected);
        EventManager.StopListening(EventName.OnGameClear, Destroy);
        EventManager.StopListening(EventName.OnToolUseStart, StartUsingTool);
        EventManager.StopListening(EventName.OnToolUseFinish, FinishUsingTool);
    }
}
