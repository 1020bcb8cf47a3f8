/*
 * On Start, binds each configured particle player's Play to the matching event on the parent
 * tool's local event channel. OnDestroy unbinds the same delegates.
 */
using Sirenix.OdinInspector;
using System;
using System.Collections.Generic;
using UnityEngine;

public class ToolVFX : SerializedMonoBehaviour
{
    private ToolBase tool;
    private Dictionary<ToolEvent, Action> actionDict = new Dictionary<ToolEvent, Action>();

    [SerializeField]
    private Dictionary<ToolEvent, PlayParticle> particleDict;

    private void Start()
    {
        tool = GetComponentInParent<ToolBase>();

        // With no particles configured, nothing is bound and actionDict stays empty, so OnDestroy
        // has nothing to remove.
        if (particleDict == null) { return; }

        foreach (var dict in particleDict)
        {
            // The Play delegates are kept, so OnDestroy can pass the same instances to
            // StopListening.
            actionDict.Add(dict.Key, dict.Value.Play);
        }

        foreach (var action in actionDict)
        {
            tool.Event.StartListening((int)action.Key, action.Value);
        }
    }

    private void OnDestroy()
    {
        foreach (var action in actionDict)
        {
            tool.Event.StopListening((int)action.Key, action.Value);
        }
    }
}
