/// <summary>
/// A colour channel of a texture.
/// </summary>
public enum TextureChannel
{
    R,
    G,
    B,
    A
}
