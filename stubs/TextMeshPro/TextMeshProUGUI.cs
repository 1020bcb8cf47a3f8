// Stand-in for TMPro.TextMeshProUGUI: the TextMesh Pro text component of a UI canvas.
namespace TMPro
{
    public class TextMeshProUGUI : TMP_Text
    {
    }
}
