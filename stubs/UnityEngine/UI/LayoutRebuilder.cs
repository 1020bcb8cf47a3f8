// Stand-in for UnityEngine.UI.LayoutRebuilder: no layout groups run here, so a forced rebuild changes nothing.
namespace UnityEngine.UI
{
    public class LayoutRebuilder
    {
        public static void ForceRebuildLayoutImmediate(RectTransform layoutRoot)
        {
        }
    }
}
