// Stand-in for Sirenix.OdinInspector.SerializedScriptableObject: a ScriptableObject whose fields Odin serializes.
namespace Sirenix.OdinInspector
{
    public abstract class SerializedScriptableObject : UnityEngine.ScriptableObject
    {
    }
}
