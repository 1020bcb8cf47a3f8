/*
 * Asset holding two inspector-editable audio values, each limited to 0 to 1.
 */
using UnityEngine;

[CreateAssetMenu(menuName = "Data/MinMax")]
public class AudioMinMax : ScriptableObject
{
    [Range(0, 1)]
    public float stereoArea;

    [Range(0, 1)]
    public float lerpArea = 0.1f;
}
