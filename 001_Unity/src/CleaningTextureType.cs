/// <summary>
/// The textures an antique mesh starts from. Dirt and Smudge are also the mask layers a reset
/// writes, by number: 0 the dirt (red) layer, 1 the smudge (green) layer.
/// </summary>
public enum CleaningTextureType
{
    Dirt = 0,
    Smudge = 1,
    ClearTex = 2,
    ModifierTex = 3,
    EQ = 4,
    MaterialTex = 5
}
