using System;
using UnityEngine;

/// <summary>
/// A starting texture of an antique mesh and its kind.
/// </summary>
[Serializable]
public class MaskTexPair
{
    [SerializeField] private CleaningTextureType key;
    [SerializeField] private Texture2D value;

    public CleaningTextureType Key { get => key; set => key = value; }
    public Texture2D Value { get => value; set => this.value = value; }
}
