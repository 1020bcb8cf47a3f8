/// <summary>
/// The surface materials an antique mesh marks in its material texture; Default where none is
/// marked.
/// </summary>
public enum AntiqueMaterialType
{
    Default = 0,
    Wood,
    Metal,
    Glass,
    Fabric,
    Plastic
}
