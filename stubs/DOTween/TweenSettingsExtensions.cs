// Stand-in for DG.Tweening.TweenSettingsExtensions: ease, update mode and callbacks of tweens, and building sequences.
using UnityEngine;

namespace DG.Tweening
{
    public static class TweenSettingsExtensions
    {
        public static T SetEase<T>(this T t, Ease ease) where T : Tween
        {
            if (t != null && t.active)
            {
                t.easeType = ease;
                t.easeByCurve = false;
                t.easeCurve = null;
            }
            return t;
        }

        public static T SetEase<T>(this T t, AnimationCurve animCurve) where T : Tween
        {
            if (t != null && t.active)
            {
                t.easeByCurve = true;
                t.easeCurve = animCurve;
            }
            return t;
        }

        // Independent update: the tween moves by unscaled time, so Time.timeScale does not slow it.
        public static T SetUpdate<T>(this T t, bool isIndependentUpdate) where T : Tween
        {
            if (t != null && t.active)
            {
                t.isIndependentUpdate = isIndependentUpdate;
            }
            return t;
        }

        public static T OnComplete<T>(this T t, TweenCallback action) where T : Tween
        {
            if (t != null && t.active)
            {
                t.onComplete = action;
            }
            return t;
        }

        // Adds the tween at the end of the sequence.
        public static Sequence Append(this Sequence s, Tween t)
        {
            if (s != null)
            {
                s.AddTween(s.duration, t);
            }
            return s;
        }

        // Adds the tween at the time of the last tween, callback or interval added.
        public static Sequence Join(this Sequence s, Tween t)
        {
            if (s != null)
            {
                s.AddTween(s.LastInsertTime, t);
            }
            return s;
        }

        public static Sequence AppendInterval(this Sequence s, float interval)
        {
            if (s != null)
            {
                s.AddInterval(interval);
            }
            return s;
        }

        public static Sequence AppendCallback(this Sequence s, TweenCallback callback)
        {
            if (s != null)
            {
                s.AddCallback(s.duration, callback);
            }
            return s;
        }
    }
}
