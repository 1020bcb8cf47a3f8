/*
 * Keeps an ordered list of mask layers that callers can add to, index, mark all dirty and clear.
 * It also finds the first layer that covers a given sorting order and bounds. Clear disposes each
 * layer before emptying the list, and both Dispose and the finalizer go through Clear.
 */
using System;
using System.Collections.Generic;
using UnityEngine;

namespace Talroza.SpriteAlphaMask.Core.Model
{
    class MaskLayers : IDisposable
    {
        private List< MaskLayer > layers;

        public MaskLayers()
        {
            layers = new List<MaskLayer>();
        }


        ~MaskLayers()
        {
            // Safeguard to assure disposal
            Dispose();
        }

        public void Clear()
        {
            foreach ( MaskLayer layer in layers )
                layer.Dispose();
            layers.Clear();
        }

        public void Add( MaskLayer layer )
        {
            layers.Add( layer );
        }

        public MaskLayer this[int index]
        {
            get { return layers[index]; }
            set { layers[index] = value; }
        }

        public int Count { get { return layers.Count; } }


        public void SetAllDirty()
        {
            foreach( MaskLayer layer in layers )
                layer.Dirty = true;
        }


        public MaskLayer FindIntersecting( 
            int sortingOrder, Bounds bounds )
        {
            return layers.Find( delegate( MaskLayer layer )
            {
                // A layer matches when sortingOrder lies in the inclusive From..To range (5
                // matches 3..5) and at least one mask skips bounds checking or intersects bounds.
                // The first match is returned, or null.
                return sortingOrder >= layer.SortingOrderInterval.From
                && sortingOrder <= layer.SortingOrderInterval.To
                && layer.Masks.Find( delegate ( Components.AlphaMaskSprite ams )
                    {return !ams.BoundsCheckingOptimization || ams.MaskBounds.Intersects( bounds );} ) != null;
            } );
        }


        public void Dispose()
        {
            Clear();
        }

    }
}
