// Stand-in for UnityEngine.AudioLowPassFilter and AudioHighPassFilter: components that keep their settings; nothing is filtered.
namespace UnityEngine
{
    public sealed class AudioLowPassFilter : Behaviour
    {
        public float cutoffFrequency { get; set; } = 5000f;
    }

    public sealed class AudioHighPassFilter : Behaviour
    {
    }
}
