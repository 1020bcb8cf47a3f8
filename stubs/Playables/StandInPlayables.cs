// Stand-in-only helper (not a Unity API): makes a playable asset (a timeline) of a given duration.
using UnityEngine;
using UnityEngine.Playables;

namespace UnityStandIn
{
    public static class StandInPlayables
    {
        public static PlayableAsset CreateAsset(string name, double durationSeconds)
        {
            StandInPlayableAsset asset = ScriptableObject.CreateInstance<StandInPlayableAsset>();
            asset.name = name;
            asset.length = durationSeconds < 0.0 ? 0.0 : durationSeconds;
            return asset;
        }
    }
}
