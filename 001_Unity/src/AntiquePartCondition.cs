using System;

/// <summary>
/// Blocks a part while antiquePart's Triggered equals targetTriggered.
/// </summary>
[Serializable]
public class AntiquePartCondition
{
    public AntiquePart antiquePart;
    public bool targetTriggered;
}
