using System;
using UnityEngine;

/// <summary>
/// The sound area name that a channel of an antique mesh's EQ texture marks.
/// </summary>
[Serializable]
public class EQTexPair
{
    [SerializeField] private TextureChannel key;
    [SerializeField] private string value;

    public TextureChannel Key { get => key; set => key = value; }
    public string Value { get => value; set => this.value = value; }
}
