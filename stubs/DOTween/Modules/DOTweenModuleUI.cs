// Stand-in for DOTween's UI module (DOTweenModuleUI): shortcuts on CanvasGroup, Image and RectTransform.
using DG.Tweening.Plugins.Options;
using UnityEngine;
using UnityEngine.UI;

namespace DG.Tweening
{
    public static class DOTweenModuleUI
    {
        public static Tweener DOFade(this CanvasGroup target, float endValue, float duration)
        {
            return DOTween.Make<float, FloatOptions>(() => target.alpha, x => target.alpha = x, endValue, duration, Mathf.LerpUnclamped, target);
        }

        public static Tweener DOColor(this Image target, Color endValue, float duration)
        {
            return DOTween.Make<Color, PlainOptions>(() => target.color, x => target.color = x, endValue, duration, Color.LerpUnclamped, target);
        }

        // Moves only the anchored y; x keeps whatever it holds meanwhile.
        public static Tweener DOAnchorPosY(this RectTransform target, float endValue, float duration)
        {
            return DOTween.Make<float, FloatOptions>(() => target.anchoredPosition.y, y =>
            {
                Vector2 p = target.anchoredPosition;
                p.y = y;
                target.anchoredPosition = p;
            }, endValue, duration, Mathf.LerpUnclamped, target);
        }
    }
}
