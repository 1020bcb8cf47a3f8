using System;
using UnityEngine;

/// <summary>
/// The material that a channel of an antique mesh's material texture marks.
/// </summary>
[Serializable]
public class MaterialTexPair
{
    [SerializeField] private TextureChannel key;
    [SerializeField] private AntiqueMaterialType value;

    public TextureChannel Key { get => key; set => key = value; }
    public AntiqueMaterialType Value { get => value; set => this.value = value; }
}
