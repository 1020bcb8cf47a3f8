using System;
using UnityEngine;

namespace POP.Sound
{
    /// <summary>
    /// One clip an AudioEvent can play, with its volume, fades and pitch range.
    /// </summary>
    [Serializable]
    public class AudioElement
    {
        [SerializeField] private AudioClip clip;
        [SerializeField, Range(0f, 1f)] private float volume = 1f;
        [SerializeField] private float fadeInTime;
        [SerializeField] private float fadeOutTime;
        [SerializeField] private float minPitch = 1f;
        [SerializeField] private float maxPitch = 1f;

        public AudioClip Clip => clip;
        public float Volume => volume;
        public float FadeInTime => fadeInTime;
        public float FadeOutTime => fadeOutTime;

        /// <summary>
        /// A pitch picked at random between minPitch and maxPitch, so repeated plays vary.
        /// </summary>
        public float GetPitch()
        {
            return UnityEngine.Random.Range(minPitch, maxPitch);
        }
    }
}
