// Stand-in for UnityEngine.Animator (with AnimatorStateInfo, AnimatorClipInfo and AnimatorControllerParameter): keeps its parameters and current state, whose time advances with Time; nothing is animated.
using System;
using System.Collections.Generic;

namespace UnityEngine
{
    public enum AnimatorControllerParameterType
    {
        Float = 1,
        Int = 3,
        Bool = 4,
        Trigger = 9
    }

    public class AnimatorControllerParameter
    {
        public string name { get; set; }

        public AnimatorControllerParameterType type { get; set; }
    }

    public struct AnimatorStateInfo
    {
        private readonly string stateName;
        private readonly float normalized;
        private readonly float stateLength;

        internal AnimatorStateInfo(string stateName, float normalized, float stateLength)
        {
            this.stateName = stateName;
            this.normalized = normalized;
            this.stateLength = stateLength;
        }

        // Integer part: times the state has played through; fraction: progress in the current pass.
        public float normalizedTime
        {
            get { return normalized; }
        }

        public float length
        {
            get { return stateLength; }
        }

        public bool IsName(string name)
        {
            return stateName != null && stateName == name;
        }
    }

    public struct AnimatorClipInfo
    {
        private readonly AnimationClip clipValue;
        private readonly float weightValue;

        internal AnimatorClipInfo(AnimationClip clip, float weight)
        {
            clipValue = clip;
            weightValue = weight;
        }

        public AnimationClip clip
        {
            get { return clipValue; }
        }

        public float weight
        {
            get { return weightValue; }
        }
    }

    /// <summary>
    /// There are no layers, blend trees, transition durations or exit-time settings. One state is
    /// current at a time, and a transition switches to its target at once.
    /// </summary>
    public class Animator : Behaviour
    {
        private sealed class Value
        {
            public AnimatorControllerParameterType type;
            public float number;
            public bool flag;
        }

        private static readonly List<Animator> animators = new List<Animator>();

        private RuntimeAnimatorController controller;
        private float speedValue = 1f;
        private Dictionary<string, Value> values = new Dictionary<string, Value>();
        // The current state by name, so an Instantiated copy still finds it in the shared controller.
        private string currentName;
        private float normalizedTime;
        // Set once the Animator was seen disabled: like Unity, it starts over from the default state.
        private bool needsReset;

        static Animator()
        {
            UnityStandIn.Engine.EarlyUpdate += AdvanceAll;
        }

        public Animator()
        {
            animators.Add(this);
        }

        public RuntimeAnimatorController runtimeAnimatorController
        {
            get { return controller; }
            set
            {
                if (ReferenceEquals(controller, value))
                {
                    return;
                }
                controller = value;
                ResetToDefault();
            }
        }

        public float speed
        {
            get { return speedValue; }
            set { speedValue = value; }
        }

        public AnimatorControllerParameter[] parameters
        {
            get
            {
                if (!controller)
                {
                    return new AnimatorControllerParameter[0];
                }
                List<AnimatorControllerParameter> result = new List<AnimatorControllerParameter>();
                foreach (RuntimeAnimatorController.Parameter parameter in controller.parameters)
                {
                    result.Add(new AnimatorControllerParameter { name = parameter.name, type = parameter.type });
                }
                return result.ToArray();
            }
        }

        public void SetBool(string name, bool value)
        {
            Ensure();
            // A name the controller lacks gets a new slot here without a warning, whereas Unity
            // logs that the parameter does not exist and stores nothing; SetFloat and SetTrigger
            // act the same way.
            Slot(name, AnimatorControllerParameterType.Bool).flag = value;
        }

        public bool GetBool(string name)
        {
            Ensure();
            Value value;
            return values.TryGetValue(name, out value) && value.flag;
        }

        public void SetFloat(string name, float value)
        {
            Ensure();
            Slot(name, AnimatorControllerParameterType.Float).number = value;
        }

        public float GetFloat(string name)
        {
            Ensure();
            Value value;
            return values.TryGetValue(name, out value) ? value.number : 0f;
        }

        // A trigger stays set (GetBool reads it) until a transition uses it or ResetTrigger clears it.
        public void SetTrigger(string name)
        {
            Ensure();
            Slot(name, AnimatorControllerParameterType.Trigger).flag = true;
        }

        public void ResetTrigger(string name)
        {
            Ensure();
            Value value;
            if (values.TryGetValue(name, out value))
            {
                value.flag = false;
            }
        }

        // Without a normalized time, playing the state already playing goes on; with one, jumps to it.
        public void Play(string stateName, int layer = -1, float normalizedTime = float.NegativeInfinity)
        {
            Ensure();
            if (!controller)
            {
                Debug.LogWarning("Animator.Play: the Animator has no controller.", this);
                return;
            }
            RuntimeAnimatorController.State state = controller.FindState(stateName);
            if (state == null)
            {
                Debug.LogWarning("Animator.Play: the state '" + stateName + "' could not be found.", this);
                return;
            }
            bool jump = !float.IsNegativeInfinity(normalizedTime);
            if (state == Current && !jump)
            {
                return;
            }
            // The state changes at once here, so GetCurrentAnimatorStateInfo sees it straight
            // after Play, while in Unity the change takes effect at the next Animator update.
            ChangeState(state, jump ? normalizedTime : 0f);
        }

        // Evaluates the Animator now, by deltaTime, as the player loop does each frame.
        public void Update(float deltaTime)
        {
            Advance(deltaTime);
        }

        public AnimatorStateInfo GetCurrentAnimatorStateInfo(int layerIndex)
        {
            Ensure();
            // layerIndex is ignored: the single current state is returned for every index, unlike
            // Unity, which reports the state of the given layer.
            return Info(Current);
        }

        public AnimatorClipInfo[] GetCurrentAnimatorClipInfo(int layerIndex)
        {
            Ensure();
            RuntimeAnimatorController.State state = Current;
            if (state == null || !state.clip)
            {
                return new AnimatorClipInfo[0];
            }
            // This always returns at most one clip, at weight 1, since nothing blends here; in
            // Unity, transitions and blend trees can report several clips with their weights.
            return new AnimatorClipInfo[] { new AnimatorClipInfo(state.clip, 1f) };
        }

        internal override void EnabledChanged()
        {
            if (!enabledValue)
            {
                needsReset = true;
            }
        }

        private RuntimeAnimatorController.State Current
        {
            get { return currentName != null && controller ? controller.FindState(currentName) : null; }
        }

        private AnimatorStateInfo Info(RuntimeAnimatorController.State state)
        {
            if (state == null)
            {
                return new AnimatorStateInfo(null, 0f, 0f);
            }
            return new AnimatorStateInfo(state.name, normalizedTime, state.Length);
        }

        private Value Slot(string name, AnimatorControllerParameterType type)
        {
            Value value;
            if (!values.TryGetValue(name, out value))
            {
                value = new Value { type = type };
                values[name] = value;
            }
            return value;
        }

        // Enters the default state when nothing plays yet, and starts over after being disabled.
        private void Ensure()
        {
            if (needsReset && isActiveAndEnabled)
            {
                ResetToDefault();
            }
            if (Current == null && controller)
            {
                RuntimeAnimatorController.State state = controller.DefaultState;
                if (state != null)
                {
                    currentName = state.name;
                    normalizedTime = 0f;
                }
            }
        }

        private void ResetToDefault()
        {
            needsReset = false;
            currentName = null;
            normalizedTime = 0f;
            values.Clear();
            if (controller)
            {
                foreach (RuntimeAnimatorController.Parameter parameter in controller.parameters)
                {
                    values[parameter.name] = new Value { type = parameter.type };
                }
            }
        }

        private void ChangeState(RuntimeAnimatorController.State state, float normalized)
        {
            RuntimeAnimatorController.State previous = Current;
            AnimatorStateInfo leaving = Info(previous);
            currentName = state.name;
            normalizedTime = normalized;
            if (previous != null)
            {
                // Only OnStateExit is called, with layer 0. Unity would also call OnStateEnter on
                // the new state and OnStateUpdate while it plays, and this stub never does.
                foreach (StateMachineBehaviour behaviour in previous.behaviours.ToArray())
                {
                    if (behaviour)
                    {
                        behaviour.OnStateExit(this, leaving, 0);
                    }
                }
            }
        }

        private static void AdvanceAll()
        {
            animators.RemoveAll(a => a.isDestroyed);
            float deltaTime = Time.deltaTime;
            foreach (Animator animator in animators.ToArray())
            {
                try
                {
                    animator.Advance(deltaTime);
                }
                catch (Exception e)
                {
                    Debug.LogException(e, animator);
                }
            }
        }

        private void Advance(float deltaTime)
        {
            if (!isActiveAndEnabled)
            {
                if (currentName != null || values.Count > 0)
                {
                    // Being disabled always leads to a reset on the next Ensure; Unity can be set
                    // to keep the Animator's state on disable, and this stub has no such option.
                    needsReset = true;
                }
                return;
            }
            Ensure();
            RuntimeAnimatorController.State state = Current;
            if (state == null)
            {
                return;
            }
            float length = state.Length;
            float step = deltaTime * speedValue;
            if (length > 0f)
            {
                normalizedTime += step / length;
            }
            else if (step > 0f)
            {
                normalizedTime = Mathf.Max(normalizedTime, 1f);
            }
            TakeTransition(state);
        }

        private void TakeTransition(RuntimeAnimatorController.State current)
        {
            foreach (RuntimeAnimatorController.Transition transition in controller.transitions)
            {
                if (transition.from != null && transition.from != current.name)
                {
                    continue;
                }
                RuntimeAnimatorController.State target = controller.FindState(transition.to);
                if (target == null)
                {
                    continue;
                }
                if (transition.condition == null)
                {
                    if (transition.from == null || normalizedTime < 1f)
                    {
                        continue;
                    }
                }
                else
                {
                    Value value;
                    if (!values.TryGetValue(transition.condition, out value) || !value.flag)
                    {
                        continue;
                    }
                    if (value.type == AnimatorControllerParameterType.Trigger)
                    {
                        value.flag = false;
                    }
                    else if (transition.from == null && target == current)
                    {
                        continue;
                    }
                }
                ChangeState(target, 0f);
                return;
            }
        }
    }
}
