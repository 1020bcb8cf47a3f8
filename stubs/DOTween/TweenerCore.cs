// Stand-in for DG.Tweening.Core.TweenerCore: a tweener that moves a value from its start to an end through a getter and setter.
using System;

namespace DG.Tweening.Core
{
    public class TweenerCore<T1, T2, TPlugOptions> : Tweener where TPlugOptions : struct
    {
        internal readonly DOGetter<T1> getter;
        internal readonly DOSetter<T1> setter;
        internal readonly T2 endValue;
        internal readonly Func<T1, T2, float, T1> interpolate;
        internal T1 startValue;

        internal TweenerCore(DOGetter<T1> getter, DOSetter<T1> setter, T2 endValue, float duration, Func<T1, T2, float, T1> interpolate)
        {
            this.getter = getter;
            this.setter = setter;
            this.endValue = endValue;
            this.duration = duration > 0f ? duration : 0f;
            this.interpolate = interpolate;
        }

        internal override void Startup()
        {
            if (!TargetDestroyed)
            {
                startValue = getter();
            }
        }

        internal override void Apply(double from, double to)
        {
            if (!TargetDestroyed)
            {
                setter(interpolate(startValue, endValue, EasedFraction(to)));
            }
        }
    }
}
