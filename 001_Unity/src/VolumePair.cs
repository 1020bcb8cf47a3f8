using System;

/// <summary>
/// A saved volume: the mixer group's exposed parameter name and its level in decibels.
/// </summary>
[Serializable]
public struct VolumePair
{
    public string name;
    public float decibel;
}
