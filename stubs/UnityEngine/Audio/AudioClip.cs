// Stand-in for UnityEngine.AudioClip: a named sound of a given length; holds no samples.
namespace UnityEngine
{
    public sealed class AudioClip : Object
    {
        internal float lengthSeconds;

        public float length
        {
            get { return lengthSeconds; }
        }
    }
}
