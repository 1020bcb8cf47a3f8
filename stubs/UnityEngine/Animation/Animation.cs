// Stand-in for UnityEngine.Animation (legacy) and AnimationState: keeps its clips and which plays, time advancing with Time; nothing moves.
using System;
using System.Collections;
using System.Collections.Generic;

namespace UnityEngine
{
    public sealed class AnimationState
    {
        internal AnimationClip clipValue;
        internal string stateName;
        internal float timeValue;
        internal bool playing;

        public string name
        {
            get { return stateName; }
        }

        public AnimationClip clip
        {
            get { return clipValue; }
        }

        public float length
        {
            get { return clipValue ? clipValue.length : 0f; }
        }

        public float time
        {
            get { return timeValue; }
            set { timeValue = value; }
        }

        public float normalizedTime
        {
            get { return length > 0f ? timeValue / length : 0f; }
            set { timeValue = value * length; }
        }

        public float speed { get; set; } = 1f;
    }

    /// <summary>
    /// Unlike Unity's Animation, this one has no playAutomatically, crossfades or blending. Nothing
    /// plays until Play is called, and clip.looping alone chooses between wrapping and stopping.
    /// </summary>
    public sealed class Animation : Behaviour, IEnumerable
    {
        private static readonly List<Animation> animations = new List<Animation>();

        private AnimationClip defaultClip;
        private List<AnimationState> states = new List<AnimationState>();

        static Animation()
        {
            UnityStandIn.Engine.EarlyUpdate += AdvanceAll;
        }

        public Animation()
        {
            animations.Add(this);
        }

        // The default clip, played by Play(); it is also one of the states.
        public AnimationClip clip
        {
            get { return defaultClip; }
            set
            {
                defaultClip = value;
                if (value && Find(value.name) == null)
                {
                    AddState(value, value.name);
                }
            }
        }

        public bool isPlaying
        {
            get
            {
                foreach (AnimationState state in states)
                {
                    if (state.playing)
                    {
                        return true;
                    }
                }
                return false;
            }
        }

        public AnimationState this[string name]
        {
            get { return Find(name); }
        }

        public bool IsPlaying(string name)
        {
            AnimationState state = Find(name);
            return state != null && state.playing;
        }

        public bool Play()
        {
            if (!defaultClip)
            {
                return false;
            }
            return Play(defaultClip.name);
        }

        // Stops the other states; a state already playing goes on without restarting.
        public bool Play(string animation)
        {
            AnimationState state = Find(animation);
            if (state == null)
            {
                Debug.LogWarning("Animation.Play: there is no state named '" + animation + "'.", this);
                return false;
            }
            foreach (AnimationState other in states)
            {
                if (other != state && other.playing)
                {
                    other.playing = false;
                    other.timeValue = 0f;
                }
            }
            state.playing = true;
            return true;
        }

        // Stops every state and rewinds it.
        public void Stop()
        {
            foreach (AnimationState state in states)
            {
                state.playing = false;
                state.timeValue = 0f;
            }
        }

        public AnimationClip GetClip(string name)
        {
            AnimationState state = Find(name);
            return state != null ? state.clipValue : null;
        }

        public int GetClipCount()
        {
            return states.Count;
        }

        public IEnumerator GetEnumerator()
        {
            return states.ToArray().GetEnumerator();
        }

        internal void AddState(AnimationClip clip, string name)
        {
            AnimationState state = Find(name);
            if (state == null)
            {
                state = new AnimationState { stateName = name };
                states.Add(state);
            }
            state.clipValue = clip;
        }

        private AnimationState Find(string name)
        {
            foreach (AnimationState state in states)
            {
                if (state.stateName == name)
                {
                    return state;
                }
            }
            return null;
        }

        private static void AdvanceAll()
        {
            animations.RemoveAll(a => a.isDestroyed);
            float deltaTime = Time.deltaTime;
            foreach (Animation animation in animations.ToArray())
            {
                try
                {
                    animation.Advance(deltaTime);
                }
                catch (Exception e)
                {
                    Debug.LogException(e, animation);
                }
            }
        }

        // A clip that is not looping stops at its end and rewinds; a looping one wraps around.
        private void Advance(float deltaTime)
        {
            if (!isActiveAndEnabled)
            {
                return;
            }
            foreach (AnimationState state in states)
            {
                if (!state.playing)
                {
                    continue;
                }
                state.timeValue += deltaTime * state.speed;
                float length = state.length;
                if (state.timeValue >= length || state.timeValue < 0f)
                {
                    if (state.clipValue && state.clipValue.looping && length > 0f)
                    {
                        state.timeValue = (state.timeValue % length + length) % length;
                    }
                    else
                    {
                        state.playing = false;
                        state.timeValue = 0f;
                    }
                }
            }
        }
    }
}
