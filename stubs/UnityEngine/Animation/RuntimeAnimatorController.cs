// Stand-in for UnityEngine.RuntimeAnimatorController: the states (with their clips), parameters and transitions an Animator runs.
using System.Collections.Generic;

namespace UnityEngine
{
    /// <summary>
    /// Unity's RuntimeAnimatorController exposes only animationClips; the states, parameters,
    /// transitions and default state kept here are this stub's own, and a missing default falls
    /// back to the first state.
    /// </summary>
    public class RuntimeAnimatorController : Object
    {
        internal sealed class State
        {
            public string name;
            public AnimationClip clip;
            public List<StateMachineBehaviour> behaviours = new List<StateMachineBehaviour>();

            public float Length
            {
                get { return clip ? clip.length : 0f; }
            }

            public bool Loop
            {
                get { return clip && clip.looping; }
            }
        }

        internal sealed class Parameter
        {
            public string name;
            public AnimatorControllerParameterType type;
        }

        // From a state (null: any state) to another, when a trigger or bool parameter is set, or with
        // no condition once the state has played through.
        internal sealed class Transition
        {
            public string from;
            public string to;
            public string condition;
        }

        internal readonly List<State> states = new List<State>();
        internal readonly List<Parameter> parameters = new List<Parameter>();
        internal readonly List<Transition> transitions = new List<Transition>();
        internal readonly List<AnimationClip> clips = new List<AnimationClip>();
        internal string defaultState;

        internal RuntimeAnimatorController()
        {
        }

        public AnimationClip[] animationClips
        {
            get { return clips.ToArray(); }
        }

        internal State FindState(string name)
        {
            foreach (State state in states)
            {
                if (state.name == name)
                {
                    return state;
                }
            }
            return null;
        }

        internal State DefaultState
        {
            get
            {
                State state = defaultState != null ? FindState(defaultState) : null;
                return state ?? (states.Count > 0 ? states[0] : null);
            }
        }
    }
}
