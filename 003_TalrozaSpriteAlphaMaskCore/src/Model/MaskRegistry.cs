/*
 * Keeps the set of mask sprites keyed by Unity instance ID. It raises one change event whenever a
 * mask is added or removed, or changes its sorting-order interval. The system listens to that
 * event to flag its layers for regeneration.
 */
using System;
using System.Collections.Generic;
using System.Linq;

using Talroza.SpriteAlphaMask.Core.Components;

namespace Talroza.SpriteAlphaMask.Core.Model
{
    class MaskRegistry
    {
        public event EventHandler MaskIntervalRegistryChanged;

        public List<AlphaMaskSprite> Masks
        {
            get
            {
                // Builds a new list on each call, so callers may sort or change it without
                // touching the registry.
                return registeredMasks.Values.ToList();
            }
        }

        private Dictionary<int, AlphaMaskSprite> registeredMasks;

        public MaskRegistry()
        {
            registeredMasks = new Dictionary<int, AlphaMaskSprite>(100);
        }

        public void Register(AlphaMaskSprite mask)
        {
            // Dictionary.Add throws on a duplicate ID, so callers check IsRegistered first.
            registeredMasks.Add(mask.GetInstanceID(), mask);
            mask.SortingOrderIntervalChanged += AlphaSpriteMask_SortingOrderIntervalChanged;
            OnMaskIntervalRegistryChanged();
        }

        public void Unregister(AlphaMaskSprite mask)
        {
            registeredMasks.Remove(mask.GetInstanceID());
            mask.SortingOrderIntervalChanged -= AlphaSpriteMask_SortingOrderIntervalChanged;
            OnMaskIntervalRegistryChanged();
        }

        public bool IsRegistered(AlphaMaskSprite mask)
        {
            return registeredMasks.ContainsKey(mask.GetInstanceID());
        }

        public void Clear()
        {
            // Unsubscribes every mask without raising the change event.
            foreach (var mask in registeredMasks.Values)
            {
                mask.SortingOrderIntervalChanged -= AlphaSpriteMask_SortingOrderIntervalChanged;
            }

            registeredMasks.Clear();
        }

        private void AlphaSpriteMask_SortingOrderIntervalChanged(object sender, EventArgs e)
        {
            OnMaskIntervalRegistryChanged();
        }

        private void OnMaskIntervalRegistryChanged()
        {
            if (MaskIntervalRegistryChanged != null)
            {
                MaskIntervalRegistryChanged(this, new EventArgs());
            }
        }

    }
}
