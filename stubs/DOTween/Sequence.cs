// Stand-in for DG.Tweening.Sequence: a timeline of nested tweens and callbacks that plays as one tween.
using System;
using System.Collections.Generic;
using DG.Tweening.Core;
using UnityEngine;

namespace DG.Tweening
{
    public sealed class Sequence : Tween
    {
        private sealed class Item
        {
            public double time;
            public Tween tween;
            public TweenCallback callback;
        }

        private readonly List<Item> items = new List<Item>();
        private double lastInsertTime;
        private double lastApplied = -1.0;

        internal Sequence() : base(Ease.Linear)
        {
        }

        internal void AddTween(double at, Tween tween)
        {
            if (!CanChange())
            {
                return;
            }
            if (tween == null || !tween.active || tween.sequenceParent != null || ReferenceEquals(tween, this))
            {
                Debug.LogWarning("DOTween: a Sequence can only take a tween that is alive and not already nested.");
                return;
            }
            TweenManager.Detach(tween);
            tween.sequenceParent = this;
            items.Add(new Item { time = at, tween = tween });
            lastInsertTime = at;
            duration = Math.Max(duration, (float)(at + tween.duration));
        }

        internal void AddCallback(double at, TweenCallback callback)
        {
            if (!CanChange())
            {
                return;
            }
            items.Add(new Item { time = at, callback = callback });
            lastInsertTime = at;
            duration = Math.Max(duration, (float)at);
        }

        internal void AddInterval(float interval)
        {
            if (!CanChange())
            {
                return;
            }
            lastInsertTime = duration;
            duration += Math.Max(0f, interval);
        }

        internal double LastInsertTime
        {
            get { return lastInsertTime; }
        }

        private bool CanChange()
        {
            if (!active || started || sequenceParent != null)
            {
                Debug.LogWarning("DOTween: a Sequence can't be changed once it is killed, started or nested.");
                return false;
            }
            return true;
        }

        internal override void Startup()
        {
            // Stable sort by time, so items at one time keep the order they were added in.
            List<Item> sorted = new List<Item>(items);
            items.Clear();
            foreach (Item item in sorted)
            {
                int index = items.Count;
                while (index > 0 && items[index - 1].time > item.time)
                {
                    index--;
                }
                items.Insert(index, item);
            }
        }

        /// <summary>
        /// Callbacks fire only as the play-head moves forward past them, and a completed nested
        /// tween is not moved again, so this stub has no rewind or loops, which DOTween sequences
        /// support.
        /// </summary>
        internal override void Apply(double from, double to)
        {
            double at = duration > 0f ? EasedFraction(to) * duration : 0.0;
            double previous = lastApplied;
            lastApplied = at;
            foreach (Item item in items)
            {
                if (!active)
                {
                    return;
                }
                if (item.tween != null)
                {
                    if (at >= item.time - Epsilon && !item.tween.completed)
                    {
                        item.tween.GoTo(at - item.time);
                    }
                }
                else if (item.time > previous && item.time <= at + Epsilon)
                {
                    Fire(item.callback);
                }
            }
        }

        internal override void MarkKilled()
        {
            active = false;
            foreach (Item item in items)
            {
                if (item.tween != null)
                {
                    item.tween.MarkKilled();
                }
            }
        }
    }
}
