/*
 * Marks a sprite as a mask source and keeps it registered with a SpriteAlphaMaskSystem while it is
 * enabled. Registration is put off by one frame through a coroutine, and the system property falls
 * back to the shared instance when no system is assigned. While the system renders a mask layer,
 * the pre-cull hook moves this object onto AlphaSpritesLayer only if its sorting-order interval
 * overlaps that layer, so the mask camera's culling mask picks it up. The post-render hook
 * restores the original layer. Interval changes raise an event that the registry uses to trigger
 * layer regeneration.
 */
using System;
using System.Collections;
using Talroza.SpriteAlphaMask.Core.Model;
using UnityEngine;

namespace Talroza.SpriteAlphaMask.Core.Components
{
    [ExecuteInEditMode]
    [RequireComponent(typeof(Renderer))]
    public class AlphaMaskSprite : MonoBehaviour
    {
        private int gameObjectLayer;
        private Renderer renderer;

        public event EventHandler SortingOrderIntervalChanged;

        [SerializeField]
        private SortingOrderInterval sortingOrderInterval;

        [SerializeField]
        private SpriteAlphaMaskSystem alphaSpriteMaskSystem;

        [SerializeField]
        private bool boundsCheckingOptimization = true;

        public bool BoundsCheckingOptimization
        {
            get { return boundsCheckingOptimization; }
            set
            {
                boundsCheckingOptimization = value;
            }
        }

        public SortingOrderInterval SortingOrderInterval
        {
            get
            {
                return sortingOrderInterval;
            }
            set
            {
                // Struct value equality compares From and To, so assigning an equal interval
                // raises no event and causes no regeneration.
                if (!sortingOrderInterval.Equals(value))
                {
                    sortingOrderInterval = value;

                    if (SortingOrderIntervalChanged != null)
                    {
                        SortingOrderIntervalChanged(this, new EventArgs());
                    }
                }
            }
        }

        public Bounds MaskBounds
        {
            get
            {
                return renderer.bounds;
            }
        }

        public SpriteAlphaMaskSystem AlphaSpriteMaskSystem
        {
            get
            {
                // Unity's bool conversion also treats a destroyed system as missing; in play mode
                // GetOrCreateInstance throws when the scene has no system.
                if (!alphaSpriteMaskSystem)
                {
                    alphaSpriteMaskSystem = SpriteAlphaMaskSystem.GetOrCreateInstance();
                }

                return alphaSpriteMaskSystem;
            }
            set
            {
                // A mask is unregistered from the old system before joining the new one, so it
                // never sits in two registries. The IsRegistered checks avoid Dictionary.Add
                // throwing on a duplicate key.
                if (alphaSpriteMaskSystem != value)
                {
                    if (alphaSpriteMaskSystem != null && alphaSpriteMaskSystem.IsRegistered(this))
                        alphaSpriteMaskSystem.UnregisterMask(this);

                    alphaSpriteMaskSystem = value;

                    if (value != null && !value.IsRegistered(this))
                        value.RegisterMask(this);
                }
            }
        }

        private void OnEnable()
        {
            renderer = GetComponent<Renderer>();

            // The coroutine waits one frame before registering, then uses the getter, which
            // supplies an instance when none is assigned.
            StartCoroutine(RegisterInSystemCoroutine());

            Camera.onPreCull += OnCameraPreCull;
            Camera.onPostRender += OnCameraPostRender;
        }

        private IEnumerator RegisterInSystemCoroutine()
        {
            yield return null;

            // Take care of cases where the alphaSpriteMaskSystem is set thorugh the inspector.
            if (!AlphaSpriteMaskSystem.IsRegistered(this))
            {
                AlphaSpriteMaskSystem.RegisterMask(this);
            }
        }

        private void OnDisable()
        {
            // Reads the field rather than the property, so disabling never looks up or creates a
            // system.
            if (alphaSpriteMaskSystem != null)
            {
                alphaSpriteMaskSystem.UnregisterMask(this);
            }

            Camera.onPreCull -= OnCameraPreCull;
            Camera.onPostRender -= OnCameraPostRender;
        }

        private void OnCameraPreCull(Camera cam)
        {
            if (AlphaSpriteMaskSystem.IsRenderingMask)
            {
                SortingOrderInterval currentInterval = AlphaSpriteMaskSystem.CurrentRenderingSortingOrderInterval;

                // The layer is saved here and put back in OnCameraPostRender.
                gameObjectLayer = gameObject.layer;
                gameObject.layer = AlphaSpriteMaskSystem.AlphaSpritesLayer;

                // Next layer different that AlphaSpriteMaskSystem.AlphaSpritesLayer to assign to sprite objects that do not have to be rendered.
                int notUsedLayer;
                // Example with AlphaSpritesLayer 8: an object already on layer 8 is parked on
                // layer 9 when excluded, because staying on 8 would keep it visible to the mask
                // camera. Layer 31 wraps to 0.
                if (gameObjectLayer == AlphaSpriteMaskSystem.AlphaSpritesLayer)
                {
                    notUsedLayer = (gameObjectLayer + 1) % 32;
                }
                else
                {
                    notUsedLayer = gameObjectLayer;
                }

                // Inclusive overlap test: own [0,10] against current [5,20] gives 0 <= 20 and 10
                // >= 5, so the object is drawn. Against [11,15] the test 10 >= 11 fails, so it is
                // hidden.
                if (SortingOrderInterval.From <= currentInterval.To)
                {
                    if (SortingOrderInterval.To >= currentInterval.From)
                    {
                        gameObject.layer = AlphaSpriteMaskSystem.AlphaSpritesLayer;
                    }
                    else
                    {
                        gameObject.layer = notUsedLayer;
                    }
                }
                else
                {
                    gameObject.layer = notUsedLayer;
                }
            }
        }

        private void OnCameraPostRender(Camera cam)
        {
            if (AlphaSpriteMaskSystem != null && AlphaSpriteMaskSystem.IsRenderingMask)
            {
                // Restores the layer saved at pre-cull, but only while a mask is rendering, which
                // is the only time the layer was changed.
                gameObject.layer = gameObjectLayer;
            }
        }
    }
}
