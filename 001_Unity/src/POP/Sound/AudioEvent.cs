using System.Collections.Generic;
using UnityEngine;

namespace POP.Sound
{
    /// <summary>
    /// A sound the game plays: AudioManager picks one of its elements at random and sets up a
    /// pooled AudioPlayer with the settings below.
    /// </summary>
    [CreateAssetMenu(menuName = "Data/Audio/AudioEvent")]
    public class AudioEvent : ScriptableObject
    {
        public enum SpatialBlendMode
        {
            Linear,
            Curve
        }

        [SerializeField] private List<AudioElement> elements = new List<AudioElement>();

        [SerializeField] private AudioMixerKey mixerKey = new AudioMixerKey();
        /// <summary>
        /// Id 0 belongs to no group; the groups in AudioManager's MaxCountGroupKeyList start at 1.
        /// </summary>
        [SerializeField] private MaxCountGroupKey maxCountGroupKey = new MaxCountGroupKey();

        [SerializeField] private float startOffset;
        [SerializeField] private bool loop;

        [SerializeField] private AudioRolloffMode audioRolloffMode = AudioRolloffMode.Logarithmic;
        [SerializeField] private AnimationCurve audioRolloffCurve = new AnimationCurve();

        public SpatialBlendMode spatialBlendMode;
        [SerializeField, Range(0f, 1f)] private float spatialBlend;
        [SerializeField] private AnimationCurve spatialBlendCurve = new AnimationCurve();

        public List<AudioElement> Elements => elements;
        public AudioMixerKey MixerKey => mixerKey;
        public MaxCountGroupKey MaxCountGroupKey => maxCountGroupKey;
        public float StartOffset => startOffset;
        public bool Loop => loop;
        public AudioRolloffMode AudioRolloffMode => audioRolloffMode;
        public AnimationCurve AudioRolloffCurve => audioRolloffCurve;
        public float SpatialBlend => spatialBlend;
        public AnimationCurve SpatialBlendCurve => spatialBlendCurve;
    }
}
