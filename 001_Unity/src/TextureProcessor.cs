using UnityEngine;

public class TextureProcessor : MonoBehaviour
{
    /// <summary>
    /// Serialized for the inspector; TempProcess and ProcessTexture take their inputs as parameters
    /// instead.
    /// </summary>
    [SerializeField] private AntiqueType antiqueName;
    [SerializeField] private Texture2D tempOriginTexture = null;
    [SerializeField]
    private int borderDepth = 3;

    public void TempProcess(int blueMinLevel, int shrinkBoarder)
    {
    }


    public static Texture2D ProcessTexture(Texture2D texOrigin, int blueMinLevel = 0, int shrinkBoarder = 1, int borderDepth = 3)
    {
        // Callers always get null back, so any result must be null-checked.
        return null;
    }
}
