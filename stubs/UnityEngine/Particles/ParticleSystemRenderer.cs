// Stand-in for UnityEngine.ParticleSystemRenderer: the renderer of a particle system; draws nothing.
namespace UnityEngine
{
    public sealed class ParticleSystemRenderer : Renderer
    {
    }
}
