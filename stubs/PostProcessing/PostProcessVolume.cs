// Stand-in for UnityEngine.Rendering.PostProcessing.PostProcessVolume: keeps its blend weight; nothing is drawn.
namespace UnityEngine.Rendering.PostProcessing
{
    public sealed class PostProcessVolume : MonoBehaviour
    {
        [Range(0f, 1f)]
        public float weight = 1f;
    }
}
