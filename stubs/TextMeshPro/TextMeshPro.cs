// Stand-in for TMPro.TextMeshPro: the TextMesh Pro text component placed in the world.
namespace TMPro
{
    public class TextMeshPro : TMP_Text
    {
    }
}
