// Stand-in for UnityEngine.Audio.AudioMixer, AudioMixerGroup and AudioMixerSnapshot: keep the exposed parameters and the current snapshot; nothing is mixed.
using System;
using System.Collections.Generic;

namespace UnityEngine.Audio
{
    public class AudioMixer : Object
    {
        internal readonly List<AudioMixerGroup> groups = new List<AudioMixerGroup>();
        internal readonly List<AudioMixerSnapshot> snapshots = new List<AudioMixerSnapshot>();
        internal readonly Dictionary<string, float> values = new Dictionary<string, float>();
        internal AudioMixerSnapshot currentSnapshot;

        internal AudioMixer()
        {
        }

        /// <summary>
        /// Any non-empty name is stored and gives true in this stub, unlike Unity, which returns
        /// false for a name the mixer does not expose.
        /// </summary>
        public bool SetFloat(string name, float value)
        {
            if (string.IsNullOrEmpty(name))
            {
                return false;
            }
            values[name] = value;
            return true;
        }

        /// <summary>
        /// Only names set before give true here; Unity also reads exposed parameters never set.
        /// </summary>
        public bool GetFloat(string name, out float value)
        {
            if (name != null && values.TryGetValue(name, out value))
            {
                return true;
            }
            value = 0f;
            return false;
        }

        public AudioMixerSnapshot FindSnapshot(string name)
        {
            foreach (AudioMixerSnapshot snapshot in snapshots)
            {
                if (snapshot.name == name)
                {
                    return snapshot;
                }
            }
            return null;
        }

        // The groups whose path ("Master/SFX") contains the given sub-path; an empty one matches all.
        public AudioMixerGroup[] FindMatchingGroups(string subPath)
        {
            List<AudioMixerGroup> found = new List<AudioMixerGroup>();
            foreach (AudioMixerGroup group in groups)
            {
                if (string.IsNullOrEmpty(subPath) || group.path.IndexOf(subPath, StringComparison.OrdinalIgnoreCase) >= 0)
                {
                    found.Add(group);
                }
            }
            return found.ToArray();
        }
    }

    public class AudioMixerGroup : Object
    {
        internal AudioMixer mixer;
        internal string path;

        internal AudioMixerGroup()
        {
        }

        public AudioMixer audioMixer
        {
            get { return mixer; }
        }
    }

    public class AudioMixerSnapshot : Object
    {
        internal AudioMixer mixer;

        internal AudioMixerSnapshot()
        {
        }

        // Makes this the mixer's current snapshot (at once; the stand-in has nothing to blend).
        public void TransitionTo(float timeToReach)
        {
            if (mixer != null)
            {
                mixer.currentSnapshot = this;
            }
        }
    }
}
