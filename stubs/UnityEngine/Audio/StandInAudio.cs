// Stand-in-only helpers (not a Unity API): make the audio assets a project would hold (clips, mixers) and read the mixer's snapshot.
using UnityEngine;
using UnityEngine.Audio;

namespace UnityStandIn
{
    public static class StandInAudio
    {
        public static AudioClip CreateClip(string name, float lengthSeconds)
        {
            AudioClip clip = new AudioClip();
            clip.name = name;
            clip.lengthSeconds = Mathf.Max(0f, lengthSeconds);
            return clip;
        }

        // Groups are given by path ("Master", "Master/SFX"); a group's name is the last part of its path.
        // The first snapshot is the one the mixer starts in.
        public static AudioMixer CreateMixer(string name, string[] groupPaths, string[] snapshotNames)
        {
            AudioMixer mixer = new AudioMixer();
            mixer.name = name;
            if (groupPaths != null)
            {
                foreach (string path in groupPaths)
                {
                    AddGroup(mixer, path);
                }
            }
            if (snapshotNames != null)
            {
                foreach (string snapshotName in snapshotNames)
                {
                    AddSnapshot(mixer, snapshotName);
                }
            }
            return mixer;
        }

        public static AudioMixerGroup AddGroup(AudioMixer mixer, string path)
        {
            string trimmed = (path ?? string.Empty).Trim('/');
            int slash = trimmed.LastIndexOf('/');
            AudioMixerGroup group = new AudioMixerGroup();
            group.name = slash >= 0 ? trimmed.Substring(slash + 1) : trimmed;
            group.path = trimmed;
            group.mixer = mixer;
            mixer.groups.Add(group);
            return group;
        }

        public static AudioMixerSnapshot AddSnapshot(AudioMixer mixer, string name)
        {
            AudioMixerSnapshot snapshot = new AudioMixerSnapshot();
            snapshot.name = name;
            snapshot.mixer = mixer;
            mixer.snapshots.Add(snapshot);
            if (mixer.currentSnapshot == null)
            {
                mixer.currentSnapshot = snapshot;
            }
            return snapshot;
        }

        // The snapshot the mixer is in: its first one, or the last one TransitionTo was called on.
        public static AudioMixerSnapshot CurrentSnapshot(AudioMixer mixer)
        {
            return mixer.currentSnapshot;
        }
    }
}
