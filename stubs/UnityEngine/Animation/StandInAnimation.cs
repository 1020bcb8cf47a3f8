// Stand-in-only helpers (not a Unity API): make the animation assets a project would hold (clips, controllers with states, parameters and transitions) and fill legacy Animation components.
using UnityEngine;

namespace UnityStandIn
{
    public static class StandInAnimation
    {
        public static AnimationClip CreateClip(string name, float lengthSeconds, bool loop = false)
        {
            AnimationClip clip = new AnimationClip();
            clip.name = name;
            clip.lengthSeconds = Mathf.Max(0f, lengthSeconds);
            clip.looping = loop;
            return clip;
        }

        // One state for each clip, named after it; the first is the default state.
        public static RuntimeAnimatorController CreateController(string name, params AnimationClip[] clips)
        {
            RuntimeAnimatorController controller = new RuntimeAnimatorController();
            controller.name = name;
            if (clips != null)
            {
                foreach (AnimationClip clip in clips)
                {
                    AddState(controller, clip.name, clip);
                }
            }
            return controller;
        }

        // A state with a clip (or none: length 0); the clip joins the controller's animationClips.
        public static void AddState(RuntimeAnimatorController controller, string stateName, AnimationClip clip)
        {
            RuntimeAnimatorController.State state = controller.FindState(stateName);
            if (state == null)
            {
                state = new RuntimeAnimatorController.State { name = stateName };
                controller.states.Add(state);
            }
            state.clip = clip;
            if (clip && !controller.clips.Contains(clip))
            {
                controller.clips.Add(clip);
            }
        }

        public static void SetDefaultState(RuntimeAnimatorController controller, string stateName)
        {
            controller.defaultState = stateName;
        }

        // The parameters Animator.parameters lists; any other name can still be set and read.
        public static void AddParameter(RuntimeAnimatorController controller, string name, AnimatorControllerParameterType type)
        {
            foreach (RuntimeAnimatorController.Parameter parameter in controller.parameters)
            {
                if (parameter.name == name)
                {
                    parameter.type = type;
                    return;
                }
            }
            controller.parameters.Add(new RuntimeAnimatorController.Parameter { name = name, type = type });
        }

        // From fromState (null: any state) to toState when the trigger or bool parameter named by
        // condition is set (a trigger is used up); with no condition, once fromState has played through.
        // Transitions are tried in the order added, one a frame.
        public static void AddTransition(RuntimeAnimatorController controller, string fromState, string toState, string condition = null)
        {
            controller.transitions.Add(new RuntimeAnimatorController.Transition { from = fromState, to = toState, condition = condition });
        }

        // Its OnStateExit is called when an Animator leaves the state.
        public static void AddBehaviour(RuntimeAnimatorController controller, string stateName, StateMachineBehaviour behaviour)
        {
            RuntimeAnimatorController.State state = controller.FindState(stateName);
            if (state == null)
            {
                AddState(controller, stateName, null);
                state = controller.FindState(stateName);
            }
            state.behaviours.Add(behaviour);
        }

        // Adds a clip as a state of a legacy Animation, named after the clip (as its inspector list does).
        public static void AddClip(Animation animation, AnimationClip clip)
        {
            animation.AddState(clip, clip.name);
        }
    }
}
