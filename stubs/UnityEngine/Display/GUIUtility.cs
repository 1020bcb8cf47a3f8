// Stand-in for UnityEngine.GUIUtility: the system clipboard, kept as a string.
namespace UnityEngine
{
    public class GUIUtility
    {
        private static string copyBuffer = string.Empty;

        public static string systemCopyBuffer
        {
            get { return copyBuffer; }
            set { copyBuffer = value ?? string.Empty; }
        }
    }
}
