/// <summary>
/// What the completion check counts.
/// </summary>
public enum PerfectionType
{
    Dirt,
    Barnacle
}
