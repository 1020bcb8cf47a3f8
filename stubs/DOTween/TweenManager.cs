// Stand-in for DOTween's tween manager and its hidden [DOTween] component: advances the root tweens each frame.
using System;
using System.Collections.Generic;
using UnityEngine;

namespace DG.Tweening.Core
{
    internal static class TweenManager
    {
        private static readonly List<Tween> tweens = new List<Tween>();
        private static DOTweenComponent component;

        internal static void Add(Tween tween)
        {
            if (component == null)
            {
                if ((object)component != null)
                {
                    ComponentDestroyed(component);
                }
                GameObject go = new GameObject("[DOTween]");
                go.hideFlags = HideFlags.HideAndDontSave;
                UnityEngine.Object.DontDestroyOnLoad(go);
                component = go.AddComponent<DOTweenComponent>();
            }
            tweens.Add(tween);
        }

        internal static void Detach(Tween tween)
        {
            tweens.Remove(tween);
        }

        // A tween starts on the frame after the one it was made in, then moves by the frame's scaled
        // (or, with SetUpdate(true), unscaled) delta time.
        internal static void Update()
        {
            int frame = Time.frameCount;
            foreach (Tween tween in tweens.ToArray())
            {
                if (!tween.active || tween.sequenceParent != null || tween.createdFrame == frame)
                {
                    continue;
                }
                if (tween.TargetDestroyed)
                {
                    tween.MarkKilled();
                    continue;
                }
                float delta = tween.isIndependentUpdate ? Time.unscaledDeltaTime : Time.deltaTime;
                try
                {
                    tween.GoTo(tween.position + delta);
                }
                catch (Exception e)
                {
                    Debug.LogException(e);
                    tween.MarkKilled();
                    continue;
                }
                // Every completed root tween is killed here, whereas DOTween does so only while
                // autoKill is on, which is its default.
                if (tween.completed)
                {
                    tween.MarkKilled();
                }
            }
            tweens.RemoveAll(t => !t.active || t.sequenceParent != null);
        }

        internal static int KillByTarget(object target, bool complete)
        {
            int killed = 0;
            foreach (Tween tween in tweens.ToArray())
            {
                if (tween.active && tween.sequenceParent == null && ReferenceEquals(tween.target, target))
                {
                    tween.KillNow(complete);
                    killed++;
                }
            }
            return killed;
        }

        // The component went away (the engine was reset): its tweens go with it.
        internal static void ComponentDestroyed(DOTweenComponent destroyed)
        {
            if (!ReferenceEquals(component, destroyed))
            {
                return;
            }
            foreach (Tween tween in tweens.ToArray())
            {
                tween.MarkKilled();
            }
            tweens.Clear();
            component = null;
        }
    }

    internal sealed class DOTweenComponent : MonoBehaviour
    {
        private void Update()
        {
            TweenManager.Update();
        }

        private void OnDestroy()
        {
            TweenManager.ComponentDestroyed(this);
        }
    }
}
