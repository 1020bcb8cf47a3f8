/*
 * Holds one layer's alpha mask sprites, the sorting order interval they cover, a render texture
 * and a dirty flag; Dispose destroys the texture when one is set.
 */
using System;
using System.Collections.Generic;
using UnityEngine;
using Talroza.SpriteAlphaMask.Core.Components;

namespace Talroza.SpriteAlphaMask.Core.Model
{
    [Serializable]
    internal class MaskLayer : IDisposable
    {
        public List<AlphaMaskSprite> Masks;
        public SortingOrderInterval SortingOrderInterval;
        public RenderTexture Texture;
        public bool Dirty;

        public MaskLayer()
        {
        }

        ~MaskLayer()
        {
        }
        
        public void Dispose()
        {
            if (Texture != null)
            {
                // In the editor the texture is destroyed at once, while at runtime Destroy defers
                // it to the end of the frame.
                if (Application.isEditor)
                    UnityEngine.Object.DestroyImmediate(Texture);
                else
                    UnityEngine.Object.Destroy(Texture);
            }
        }
    }
}
