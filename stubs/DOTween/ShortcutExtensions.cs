// Stand-in for DG.Tweening.ShortcutExtensions on Transform and Component: move, rotate, scale, shake and DOKill.
using DG.Tweening.Core;
using DG.Tweening.Plugins.Options;
using UnityEngine;

namespace DG.Tweening
{
    public static partial class ShortcutExtensions
    {
        public static Tweener DOMove(this Transform target, Vector3 endValue, float duration)
        {
            return DOTween.Make<Vector3, PlainOptions>(() => target.position, x => target.position = x, endValue, duration, Vector3.LerpUnclamped, target);
        }

        public static Tweener DOLocalMove(this Transform target, Vector3 endValue, float duration)
        {
            return DOTween.Make<Vector3, PlainOptions>(() => target.localPosition, x => target.localPosition = x, endValue, duration, Vector3.LerpUnclamped, target);
        }

        // Moves only the local x; the other axes keep whatever they hold meanwhile.
        public static Tweener DOLocalMoveX(this Transform target, float endValue, float duration)
        {
            return DOTween.Make<float, FloatOptions>(() => target.localPosition.x, x =>
            {
                Vector3 p = target.localPosition;
                p.x = x;
                target.localPosition = p;
            }, endValue, duration, Mathf.LerpUnclamped, target);
        }

        public static Tweener DOLocalMoveY(this Transform target, float endValue, float duration)
        {
            return DOTween.Make<float, FloatOptions>(() => target.localPosition.y, y =>
            {
                Vector3 p = target.localPosition;
                p.y = y;
                target.localPosition = p;
            }, endValue, duration, Mathf.LerpUnclamped, target);
        }

        public static Tweener DOScale(this Transform target, Vector3 endValue, float duration)
        {
            return DOTween.Make<Vector3, PlainOptions>(() => target.localScale, x => target.localScale = x, endValue, duration, Vector3.LerpUnclamped, target);
        }

        // Turns the local rotation to the given euler angles by the shortest way.
        public static Tweener DOLocalRotate(this Transform target, Vector3 endValue, float duration)
        {
            return DOLocalRotateQuaternion(target, Quaternion.Euler(endValue), duration);
        }

        public static Tweener DOLocalRotateQuaternion(this Transform target, Quaternion endValue, float duration)
        {
            return DOTween.Make<Quaternion, PlainOptions>(() => target.localRotation, x => target.localRotation = x, endValue, duration, Quaternion.SlerpUnclamped, target);
        }

        // Shakes the local position around where it starts and ends there.
        public static Tweener DOShakePosition(this Transform target, float duration, float strength = 1f, int vibrato = 10, float randomness = 90f, bool snapping = false, bool fadeOut = true)
        {
            ShakeTweener shake = new ShakeTweener(target, duration, strength, vibrato, randomness, snapping, fadeOut);
            TweenManager.Add(shake);
            return shake;
        }

        // Kills the root tweens made on this target; returns how many.
        public static int DOKill(this Component target, bool complete = false)
        {
            return TweenManager.KillByTarget(target, complete);
        }
    }
}
