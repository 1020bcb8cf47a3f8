/*
 * Detaches a listed group of leaves together. While a tool is in use, a BarnacleDetector-tagged
 * hit calls DetachLeaf on every leaf, fires onDetached, unparents this object and destroys it
 * after destroyDelay. Tool use and game clear come from EventManager, subscribed in Awake and
 * removed in OnDestroy. Game clear destroys the object at once.
 */
using System.Collections.Generic;
using UnityEngine;
using UnityEngine.Events;

public class Tree : MonoBehaviour
{
    [SerializeField] private UnityEvent onDetached;

    [SerializeField] private float destroyDelay = 2f;

    [SerializeField] private List<Leaf> leaves;

    
    private bool usingTool;
    private bool destroyed;

    private void Awake()
    {
        ChildAwake();
        
        EventManager.StartListening(EventName.OnToolUseStart, StartUsingTool);
        EventManager.StartListening(EventName.OnToolUseFinish, FinishUsingTool);
        EventManager.StartListening(EventName.OnGameClear, Destroy);
    }

    protected virtual void ChildAwake()
    {
        
    }

    private void OnCollisionEnter(Collision other)
    {
        if (!usingTool || destroyed)
            return;

        if (other.gameObject.CompareTag("BarnacleDetector"))
        {
            DetachLeaves(other);
        }
    }

    private void DetachLeaves(Collision other)
    {
        // Each leaf rolls its own chance, so some may stay attached after the call.
        leaves.ForEach(x => x.DetachLeaf(other));

        onDetached?.Invoke();
        
        transform.SetParent(null);
        
        Destroy(gameObject, destroyDelay);
    }

    private void Destroy()
    {
        if (!destroyed)
        {
            Destroy(gameObject);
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
    

    private void OnDestroy()
    {
        EventManager.StopListening(EventName.OnGameClear, Destroy);
        EventManager.StopListening(EventName.OnToolUseStart, StartUsingTool);
        EventManager.StopListening(EventName.OnToolUseFinish, FinishUsingTool);
    }
}
