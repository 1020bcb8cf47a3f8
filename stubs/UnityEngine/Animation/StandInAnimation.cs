// Stand-in-only helpers (not a Unity API): make the animation assets a project would hold (clips, controllers with states) and fill legacy Animation components.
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

        // Adds a clip as a state of a legacy Animation, named after the clip (as its inspector list does).
        public static void AddClip(Animation animation, AnimationClip clip)
        {
            animation.AddState(clip, clip.name);
        }
    }
}
