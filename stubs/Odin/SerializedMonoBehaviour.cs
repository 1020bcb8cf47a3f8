// Stand-in for Sirenix.OdinInspector.SerializedMonoBehaviour: a MonoBehaviour whose fields Odin serializes.
namespace Sirenix.OdinInspector
{
    public abstract class SerializedMonoBehaviour : UnityEngine.MonoBehaviour
    {
    }
}
