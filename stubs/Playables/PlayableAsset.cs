// Stand-in for UnityEngine.Playables.PlayableAsset: an asset a PlayableDirector plays, with its duration.
namespace UnityEngine.Playables
{
    public abstract class PlayableAsset : ScriptableObject
    {
        public virtual double duration
        {
            get { return double.PositiveInfinity; }
        }
    }

    // What StandInPlayables.CreateAsset makes: a timeline of a set length.
    internal sealed class StandInPlayableAsset : PlayableAsset
    {
        [SerializeField]
        internal double length;

        public override double duration
        {
            get { return length; }
        }
    }
}
