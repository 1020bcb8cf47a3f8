using System;

/// <summary>
/// Names a mixer group by id: the key of AudioManager.ReadableDictionary.
/// </summary>
[Serializable]
public record AudioMixerKey
{
    public int Id;
}
