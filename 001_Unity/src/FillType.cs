/// <summary>
/// How a filling tool state works the surface.
/// </summary>
public enum FillType
{
    Paint,
    Scrub,
    Varnish,
    Wipe
}
