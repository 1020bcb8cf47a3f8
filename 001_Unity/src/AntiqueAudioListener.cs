using UnityEngine;

/// <summary>
/// Marks where the antique is heard from; ToolSound places the tools' sounds around this
/// position.
/// </summary>
public class AntiqueAudioListener : MonoBehaviour
{
}
