// Stand-in for UnityEngine.AnimationClip: a named clip of a given length; holds no curves.
namespace UnityEngine
{
    public sealed class AnimationClip : Object
    {
        internal float lengthSeconds;
        internal bool looping;

        public float length
        {
            get { return lengthSeconds; }
        }
    }
}
