/*
 * Splits the registered masks' sorting-order intervals into non-overlapping inclusive layers, each
 * listing the masks that cover it. GenerateGroups sorts masks by From and merges overlapping ones
 * into groups with sorted cut points. GenerateLayers then walks consecutive cut points of each
 * group to emit MaskLayer entries marked dirty. Example: A [0,10], B [5,15] and C [20,25] yield
 * layers [0,4]{A}, [5,10]{A,B}, [11,15]{B} and [20,25]{C}.
 */
using System;
using System.Collections.Generic;
using Talroza.SpriteAlphaMask.Core.Components;

namespace Talroza.SpriteAlphaMask.Core.Model
{
    class MaskGroup
    {
        /// <summary>
        /// Sorted cut points; the first is the group's lowest From and the last its highest To.
        /// </summary>
        public List<int> Limits;
        public List<AlphaMaskSprite> Masks;

        public MaskGroup()
        {
            Limits = new List<int>();
            Masks = new List<AlphaMaskSprite>();
        }
    }

    class MaskLayersGenerator
    {
        public MaskLayersGenerator()
        {
        }

        public void GenerateLayers(MaskRegistry maskRegistry, MaskLayers maskLayers)
        {
            // The layer list is rebuilt from scratch on every call; with no masks it stays empty.
            maskLayers.Clear();

            var masks = maskRegistry.Masks;

            if (masks.Count > 0)
            {
                List<MaskGroup> maskGroups = GenerateGroups(masks);

                foreach (var maskGroup in maskGroups)
                {
                    // Starts at the lowest limit. Each later limit closes an inclusive layer, and
                    // the next layer begins one above it.
                    int currentFirstLimit = maskGroup.Limits[0];

                    for (int i = 1; i < maskGroup.Limits.Count; i++)
                    {

                        var currentIntervalMasks = new List<AlphaMaskSprite>();

                        foreach (var intervalMask in maskGroup.Masks)
                        {
                            // Inclusive overlap between the mask's interval and the layer
                            // [currentFirstLimit, Limits[i]].
                            if (intervalMask.SortingOrderInterval.To >= currentFirstLimit &&
                                intervalMask.SortingOrderInterval.From <= maskGroup.Limits[i])
                            {
                                currentIntervalMasks.Add(intervalMask);
                            }
                        }

                        maskLayers.Add(new MaskLayer() { Masks = currentIntervalMasks, Dirty = true, SortingOrderInterval = new SortingOrderInterval(currentFirstLimit, maskGroup.Limits[i]) });

                        currentFirstLimit = maskGroup.Limits[i] + 1;
                    }
                }
            }
        }

        private class SortingOrderIntervalComparer : IComparer<AlphaMaskSprite>
        {
            public int Compare(AlphaMaskSprite x, AlphaMaskSprite y)
            {
                return x.SortingOrderInterval.From.CompareTo(y.SortingOrderInterval.From);
            }
        }

        private List<MaskGroup> GenerateGroups(List<AlphaMaskSprite> masks)
        {
            // Sorts the fresh list returned by MaskRegistry.Masks, so the registry itself is not
            // reordered.
            masks.Sort(new SortingOrderIntervalComparer());

            var results = new List<MaskGroup>();

            var maskGroup = new MaskGroup();
            maskGroup.Limits.Add(masks[0].SortingOrderInterval.From);
            maskGroup.Limits.Add(masks[0].SortingOrderInterval.To);

            // The first mask is visited here too; its limits are already present, so it is only
            // added to the group.
            foreach (var mask in masks)
            {
                if (mask.SortingOrderInterval.From <= maskGroup.Limits[maskGroup.Limits.Count - 1] &&
                    mask.SortingOrderInterval.To >= maskGroup.Limits[0])
                {
                    maskGroup.Masks.Add(mask);

                    // A later start adds From - 1 as the end of the previous layer: B [5,15] in
                    // group [0,10] adds 4 and 15, giving [0,4,10,15].
                    if (mask.SortingOrderInterval.From > maskGroup.Limits[0])
                    {
                        maskGroup.Limits.Add(mask.SortingOrderInterval.From - 1);
                    }
                    else if (!maskGroup.Limits.Contains(mask.SortingOrderInterval.From))
                    {
                        maskGroup.Limits.Add(mask.SortingOrderInterval.From);
                    }

                    if (!maskGroup.Limits.Contains(mask.SortingOrderInterval.To))
                    {
                        maskGroup.Limits.Add(mask.SortingOrderInterval.To);
                    }

                    maskGroup.Limits.Sort();
                }
                else
                {
                    // Masks are sorted by From, so a mask that does not overlap the current span
                    // starts a new group.
                    results.Add(maskGroup);

                    maskGroup = new MaskGroup();
                    maskGroup.Masks.Add(mask);
                    maskGroup.Limits.Add(mask.SortingOrderInterval.From);
                    maskGroup.Limits.Add(mask.SortingOrderInterval.To);
                }
            }

            results.Add(maskGroup);

            return results;
        }
    }
}
