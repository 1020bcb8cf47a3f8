// Stand-in for DOTween's shake tweens: a position that jumps between random offsets, fading out, back to its start.
using UnityEngine;

namespace DG.Tweening
{
    internal sealed class ShakeTweener : Tweener
    {
        private readonly Transform transform;
        private readonly float strength;
        private readonly int vibrato;
        private readonly float randomness;
        private readonly bool snapping;
        private readonly bool fadeOut;
        private Vector3 start;
        private Vector3[] offsets;

        internal ShakeTweener(Transform transform, float duration, float strength, int vibrato, float randomness, bool snapping, bool fadeOut)
        {
            this.transform = transform;
            target = transform;
            this.duration = duration > 0f ? duration : 0f;
            this.strength = strength;
            this.vibrato = vibrato;
            this.randomness = Mathf.Clamp(randomness, 0f, 180f);
            this.snapping = snapping;
            this.fadeOut = fadeOut;
            easeType = Ease.Linear;
        }

        internal override void Startup()
        {
            if (TargetDestroyed)
            {
                return;
            }
            start = transform.localPosition;
            int count = Mathf.Max(2, (int)(vibrato * duration));
            offsets = new Vector3[count];
            Vector3 direction = Random.onUnitSphere;
            for (int i = 0; i < count - 1; i++)
            {
                float size = fadeOut ? strength * (1f - i / (float)(count - 1)) : strength;
                offsets[i] = direction * size;
                float spread = randomness * 0.5f;
                direction = Quaternion.Euler(Random.Range(-spread, spread), Random.Range(-spread, spread), Random.Range(-spread, spread)) * -direction;
            }
            offsets[count - 1] = Vector3.zero;
        }

        internal override void Apply(double from, double to)
        {
            if (TargetDestroyed || offsets == null)
            {
                return;
            }
            float segment = EasedFraction(to) * offsets.Length;
            int index = Mathf.Clamp((int)segment, 0, offsets.Length - 1);
            Vector3 a = index == 0 ? Vector3.zero : offsets[index - 1];
            Vector3 value = start + Vector3.LerpUnclamped(a, offsets[index], Mathf.Clamp01(segment - index));
            if (snapping)
            {
                value = new Vector3(Mathf.Round(value.x), Mathf.Round(value.y), Mathf.Round(value.z));
            }
            transform.localPosition = value;
        }
    }
}
