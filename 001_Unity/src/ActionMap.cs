/*
 * Serializable binding entry pairing a KeyActionType with an action name. An entry is addressed
 * either by a numeric index or, when composite, by a part name.
 */
using System;

[Serializable]
public struct ActionMap
{
    public KeyActionType actionType;

    public string actionName;

    public int index;
    public string name;
    public bool isComposite;

    public ActionMap(KeyActionType binding, string actionName, int index)
    {
        this.actionType = binding;
        this.actionName = actionName;
        this.index = index;
        this.name = "";
        this.isComposite = false;
    }

    /// <summary>
    /// The composite form sets index to -1 and isComposite to true, so either field tells the two
    /// forms apart.
    /// </summary>
    public ActionMap(KeyActionType binding, string actionName, string name)
    {
        this.actionType = binding;
        this.actionName = actionName;
        this.index = -1;
        this.name = name;
        this.isComposite = true;
    }
}
