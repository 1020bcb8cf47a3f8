// Stand-in for DG.Tweening.ShortcutExtensions on Material: tweens its color and float properties, and DOKill.
using DG.Tweening.Plugins.Options;
using UnityEngine;

namespace DG.Tweening
{
    public static partial class ShortcutExtensions
    {
        public static Tweener DOColor(this Material target, Color endValue, float duration)
        {
            return DOTween.Make<Color, PlainOptions>(() => target.color, x => target.color = x, endValue, duration, Color.LerpUnclamped, target);
        }

        public static Tweener DOColor(this Material target, Color endValue, int propertyID, float duration)
        {
            return DOTween.Make<Color, PlainOptions>(() => target.GetColor(propertyID), x => target.SetColor(propertyID, x), endValue, duration, Color.LerpUnclamped, target);
        }

        /// <summary>
        /// No HasProperty check is made here, so a missing property still gets a tween, unlike
        /// DOTween, which returns null for it.
        /// </summary>
        public static Tweener DOFloat(this Material target, float endValue, string property, float duration)
        {
            return DOTween.Make<float, FloatOptions>(() => target.GetFloat(property), x => target.SetFloat(property, x), endValue, duration, Mathf.LerpUnclamped, target);
        }

        public static Tweener DOFloat(this Material target, float endValue, int propertyID, float duration)
        {
            return DOTween.Make<float, FloatOptions>(() => target.GetFloat(propertyID), x => target.SetFloat(propertyID, x), endValue, duration, Mathf.LerpUnclamped, target);
        }

        public static int DOKill(this Material target, bool complete = false)
        {
            return Core.TweenManager.KillByTarget(target, complete);
        }
    }
}
