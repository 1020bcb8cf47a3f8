/*
 * Enables or disables the first child collider of each listed leaf as a group, starting from
 * initialState. A leaf that fires DetachedAction is removed from both the list and the dictionary,
 * so later toggles skip it.
 */
using System.Collections.Generic;
using UnityEngine;

public class ConditionalLeafHandler : MonoBehaviour
{
    [SerializeField] private List<Leaf> leaves;
    [SerializeField] private bool initialState;
    
    private Dictionary<Leaf, Collider> colDict = new Dictionary<Leaf, Collider>();

    private void Start()
    {
        foreach (var oneLeaf in leaves)
        {
            // A leaf with no collider is still subscribed but is left out of colDict, so the
            // toggles never touch it.
            var col = oneLeaf.GetComponentInChildren<Collider>();
            if (col != null)
            {
                // Dictionary.Add throws if the same leaf appears twice in the list.
                colDict.Add(oneLeaf, col);
            }

            oneLeaf.DetachedAction += OnLeafDetached;
        }
        
        if (initialState)
        {
            SetActive();
            
        }
        else
        {
            SetInactive();
        }
    }

    private void OnLeafDetached(Leaf leaf)
    {
        leaves.Remove(leaf);
        colDict.Remove(leaf);
    }

    public void SetActive()
    {
        foreach (var pair in colDict)
        {
            pair.Value.enabled = true;
        }
    }
    
    public void SetInactive()
    {
        foreach (var pair in colDict)
        {
            pair.Value.enabled = false;
        }
    }
}
