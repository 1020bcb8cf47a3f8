// Stand-in for DG.Tweening's Tween and Tweener: the play-head, ease, update mode and callbacks of a tween.
using System;
using DG.Tweening.Core.Easing;
using UnityEngine;

namespace DG.Tweening
{
    public abstract class Tween
    {
        internal const double Epsilon = 1e-5;

        internal object target;
        internal float duration;
        internal Ease easeType;
        internal AnimationCurve easeCurve;
        internal bool easeByCurve;
        internal bool isIndependentUpdate;
        internal TweenCallback onComplete;
        internal Sequence sequenceParent;
        internal int createdFrame;
        internal bool active = true;
        internal bool started;
        internal bool completed;
        internal double position;

        internal Tween(Ease defaultEase)
        {
            easeType = defaultEase;
            createdFrame = Time.frameCount;
        }

        // True when the tween's target is a Unity object that has been destroyed.
        internal bool TargetDestroyed
        {
            get
            {
                UnityEngine.Object unityTarget = target as UnityEngine.Object;
                return (object)unityTarget != null && unityTarget == null;
            }
        }

        internal float EasedFraction(double at)
        {
            float fraction = duration > 0f ? (float)(at / duration) : 1f;
            if (easeByCurve)
            {
                return EaseManager.EvaluateCurve(easeCurve, fraction);
            }
            return EaseManager.Evaluate(easeType, fraction);
        }

        // Moves the play-head to the given time (starting the tween the first time) and completes it at its end.
        internal void GoTo(double to)
        {
            if (!active || completed)
            {
                return;
            }
            if (!started)
            {
                started = true;
                Startup();
                if (!active)
                {
                    return;
                }
            }
            if (to < 0.0)
            {
                to = 0.0;
            }
            bool atEnd = to >= duration - Epsilon;
            if (atEnd)
            {
                to = duration;
            }
            double from = position;
            position = to;
            Apply(from, to);
            if (atEnd && active && !completed)
            {
                completed = true;
                Fire(onComplete);
            }
        }

        // Reads the start values, the first time the tween runs.
        internal abstract void Startup();

        // Sets the tweened values for the play-head moving from one time to another.
        internal abstract void Apply(double from, double to);

        internal virtual void MarkKilled()
        {
            active = false;
        }

        // Kills a root tween, first sending it to its end when asked; nested tweens belong to their sequence.
        internal void KillNow(bool complete)
        {
            if (!active || sequenceParent != null)
            {
                return;
            }
            if (complete && !completed)
            {
                try
                {
                    GoTo(duration);
                }
                catch (Exception e)
                {
                    Debug.LogException(e);
                }
            }
            MarkKilled();
        }

        internal static void Fire(TweenCallback callback)
        {
            if (callback == null)
            {
                return;
            }
            try
            {
                callback();
            }
            catch (Exception e)
            {
                Debug.LogException(e);
            }
        }
    }

    public abstract class Tweener : Tween
    {
        internal Tweener() : base(Ease.OutQuad)
        {
        }
    }
}
