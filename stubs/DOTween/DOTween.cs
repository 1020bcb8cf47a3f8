// Stand-in for DG.Tweening.DOTween: makes sequences and generic tweens, which play at once on the player loop.
using DG.Tweening.Core;
using DG.Tweening.Plugins.Options;
using UnityEngine;

namespace DG.Tweening
{
    public static class DOTween
    {
        public static Sequence Sequence()
        {
            Sequence sequence = new Sequence();
            TweenManager.Add(sequence);
            return sequence;
        }

        public static TweenerCore<float, float, FloatOptions> To(DOGetter<float> getter, DOSetter<float> setter, float endValue, float duration)
        {
            return Make<float, FloatOptions>(getter, setter, endValue, duration, Mathf.LerpUnclamped, null);
        }

        internal static TweenerCore<T, T, TOptions> Make<T, TOptions>(DOGetter<T> getter, DOSetter<T> setter, T endValue, float duration, System.Func<T, T, float, T> interpolate, object target)
            where TOptions : struct
        {
            TweenerCore<T, T, TOptions> tweener = new TweenerCore<T, T, TOptions>(getter, setter, endValue, duration, interpolate);
            tweener.target = target;
            TweenManager.Add(tweener);
            return tweener;
        }
    }
}
