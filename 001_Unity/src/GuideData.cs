using UnityEngine;

/// <summary>
/// A guide message: its text key and the wait before it shows.
/// </summary>
[CreateAssetMenu(menuName = "SO/GuideData")]
public class GuideData : ScriptableObject
{
    [SerializeField] private string key;
    [SerializeField] private float preDelay;

    public string Key => key;
    public float PreDelay => preDelay;
}
