/// <summary>
/// Serializable settings that pair a Transform with rotation, movement and scale flags.
/// </summary>
[System.Serializable]
public class ControlledMovable
{
    public UnityEngine.Transform transform;
    public bool enableRotation = false;
    public bool enableMovement = true;
    public bool enableScale = true;
}
