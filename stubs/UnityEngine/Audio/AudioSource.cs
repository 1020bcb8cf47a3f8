// Stand-in for UnityEngine.AudioSource (with AudioRolloffMode and AudioSourceCurveType): keeps its settings and what plays, advancing playback with time; nothing is heard.
using System;
using System.Collections.Generic;

namespace UnityEngine
{
    public enum AudioRolloffMode
    {
        Logarithmic = 0,
        Linear = 1,
        Custom = 2
    }

    public enum AudioSourceCurveType
    {
        CustomRolloff = 0,
        SpatialBlend = 1
    }

    public sealed class AudioSource : Behaviour
    {
        private sealed class OneShot
        {
            public AudioClip clip;
            public float remaining;
        }

        private static readonly List<AudioSource> sources = new List<AudioSource>();

        private AudioClip clipValue;
        private float volumeValue = 1f;
        private float pitchValue = 1f;
        private float panStereoValue;
        private float spatialBlendValue;
        private float minDistanceValue = 1f;
        private float maxDistanceValue = 500f;
        private AudioRolloffMode rolloffModeValue = AudioRolloffMode.Logarithmic;
        private Audio.AudioMixerGroup outputGroup;
        private Dictionary<AudioSourceCurveType, AnimationCurve> customCurves = new Dictionary<AudioSourceCurveType, AnimationCurve>();
        private List<OneShot> oneShots = new List<OneShot>();
        private bool playing;
        private bool paused;
        private float position;

        static AudioSource()
        {
            UnityStandIn.Engine.EarlyUpdate += AdvanceAll;
        }

        public AudioSource()
        {
            sources.Add(this);
        }

        public AudioClip clip
        {
            get { return clipValue; }
            set
            {
                if (ReferenceEquals(clipValue, value))
                {
                    return;
                }
                clipValue = value;
                playing = false;
                paused = false;
                position = 0f;
            }
        }

        public float volume
        {
            get { return volumeValue; }
            set { volumeValue = Mathf.Clamp01(value); }
        }

        public float pitch
        {
            get { return pitchValue; }
            set { pitchValue = Mathf.Clamp(value, -3f, 3f); }
        }

        public float panStereo
        {
            get { return panStereoValue; }
            set { panStereoValue = Mathf.Clamp(value, -1f, 1f); }
        }

        public float spatialBlend
        {
            get { return spatialBlendValue; }
            set { spatialBlendValue = Mathf.Clamp01(value); }
        }

        public float minDistance
        {
            get { return minDistanceValue; }
            set { minDistanceValue = Mathf.Max(0f, value); }
        }

        public float maxDistance
        {
            get { return maxDistanceValue; }
            set { maxDistanceValue = value; }
        }

        public AudioRolloffMode rolloffMode
        {
            get { return rolloffModeValue; }
            set { rolloffModeValue = value; }
        }

        public Audio.AudioMixerGroup outputAudioMixerGroup
        {
            get { return outputGroup; }
            set { outputGroup = value; }
        }

        public bool loop { get; set; }

        public bool playOnAwake { get; set; } = true;

        // Playback position of the clip in seconds; set it before Play to start from there.
        public float time
        {
            get { return position; }
            set
            {
                float length = clipValue != null ? clipValue.length : 0f;
                position = Mathf.Clamp(value, 0f, length);
            }
        }

        public bool isPlaying
        {
            get
            {
                if (paused || !isActiveAndEnabled)
                {
                    return false;
                }
                return (playing && clipValue) || oneShots.Count > 0;
            }
        }

        public void Play()
        {
            if (!CanPlay())
            {
                return;
            }
            if (!clipValue)
            {
                return;
            }
            if (playing || paused || position >= clipValue.length)
            {
                position = 0f;
            }
            playing = true;
            paused = false;
        }

        public void PlayOneShot(AudioClip clip)
        {
            if (!clip)
            {
                Debug.LogWarning("PlayOneShot was called without an AudioClip.", this);
                return;
            }
            if (!CanPlay())
            {
                return;
            }
            oneShots.Add(new OneShot { clip = clip, remaining = clip.length });
        }

        public void Stop()
        {
            playing = false;
            paused = false;
            position = 0f;
            oneShots.Clear();
        }

        public void Pause()
        {
            if (playing || oneShots.Count > 0)
            {
                paused = true;
            }
        }

        public void SetCustomCurve(AudioSourceCurveType type, AnimationCurve curve)
        {
            customCurves[type] = curve;
        }

        private bool CanPlay()
        {
            if (isActiveAndEnabled)
            {
                return true;
            }
            Debug.LogWarning("AudioSource: cannot play while the source or its GameObject is disabled.", this);
            return false;
        }

        private static void AdvanceAll()
        {
            sources.RemoveAll(s => s.isDestroyed);
            float deltaTime = Time.unscaledDeltaTime;
            foreach (AudioSource source in sources.ToArray())
            {
                try
                {
                    source.Advance(deltaTime);
                }
                catch (Exception e)
                {
                    Debug.LogException(e, source);
                }
            }
        }

        // Audio runs on real time, so the time scale does not slow it; pitch does.
        private void Advance(float deltaTime)
        {
            if (!playing && oneShots.Count == 0)
            {
                return;
            }
            if (!isActiveAndEnabled)
            {
                Stop();
                return;
            }
            if (paused)
            {
                return;
            }
            // A negative pitch still moves playback forward here, by its size, unlike Unity, which
            // plays the clip in reverse.
            float step = deltaTime * Mathf.Abs(pitchValue);
            if (playing)
            {
                float length = clipValue ? clipValue.length : 0f;
                position += step;
                if (position >= length)
                {
                    if (loop && length > 0f)
                    {
                        position %= length;
                    }
                    else
                    {
                        playing = false;
                        position = 0f;
                    }
                }
            }
            for (int i = oneShots.Count - 1; i >= 0; i--)
            {
                oneShots[i].remaining -= step;
                if (oneShots[i].remaining <= 0f)
                {
                    oneShots.RemoveAt(i);
                }
            }
        }
    }
}
