/*
 * Gives a masked sprite's material the mask texture that matches its sorting order and bounds,
 * through a MaterialPropertyBlock on its renderer. Before each visible render during a normal
 * camera pass, it asks the system for a layer texture. When no layer applies, or when the system
 * is rendering a mask or no camera pass is active, it puts back the built-in white texture.
 */
using UnityEngine;

namespace Talroza.SpriteAlphaMask.Core.Components
{
    [ExecuteInEditMode]
    [RequireComponent(typeof(Renderer))]
    public class AlphaMaskedSprite : MonoBehaviour
    {
        private Renderer renderer;

        /// <summary>
        /// True while _AlphaSpriteMaskTex holds a mask texture, so the white reset is written only
        /// once after a mask stops applying.
        /// </summary>
        private bool isDirtyRendererPropertyBlock;

        [SerializeField]
        private SpriteAlphaMaskSystem alphaSpriteMaskSystem;

        private MaterialPropertyBlock rendererPropertyBlock;

        public SpriteAlphaMaskSystem AlphaSpriteMaskSystem
        {
            get
            {
                if (!alphaSpriteMaskSystem)
                {
                    alphaSpriteMaskSystem = SpriteAlphaMaskSystem.GetOrCreateInstance();
                }

                return alphaSpriteMaskSystem;
            }
            set
            {
                alphaSpriteMaskSystem = value;
            }
        }

        private MaterialPropertyBlock RendererPropertyBlock
        {
            get
            {
                if (rendererPropertyBlock == null)
                {
                    rendererPropertyBlock = new MaterialPropertyBlock();
                }

                return rendererPropertyBlock;
            }
        }

        private void OnEnable()
        {
            renderer = GetComponent<Renderer>();
        }

        private void OnDisable()
        {
            // The block is dropped so a fresh one is created after the component is enabled again.
            rendererPropertyBlock = null;
        }

        private void OnWillRenderObject()
        {
            // Skips the mask camera's own pass and any render outside a tracked camera pass;
            // GetMaskTexture may render the layer on demand here.
            if (!AlphaSpriteMaskSystem.IsRenderingMask && AlphaSpriteMaskSystem.IsRendering)
            {
                RenderTexture maskTexture = AlphaSpriteMaskSystem.GetMaskTexture(renderer.sortingOrder, renderer.bounds);
                if (maskTexture != null)
                {
                    // The existing block is read first, so other properties already set on the
                    // renderer are kept.
                    renderer.GetPropertyBlock(RendererPropertyBlock);
                    RendererPropertyBlock.SetTexture("_AlphaSpriteMaskTex", maskTexture);
                    renderer.SetPropertyBlock(RendererPropertyBlock);

                    isDirtyRendererPropertyBlock = true;
                }
                else if (isDirtyRendererPropertyBlock)
                {
                    renderer.GetPropertyBlock(RendererPropertyBlock);
                    RendererPropertyBlock.SetTexture("_AlphaSpriteMaskTex", Texture2D.whiteTexture);
                    renderer.SetPropertyBlock(RendererPropertyBlock);

                    isDirtyRendererPropertyBlock = false;
                }
            }
            else if (isDirtyRendererPropertyBlock)
            {
                renderer.GetPropertyBlock(RendererPropertyBlock);
                RendererPropertyBlock.SetTexture("_AlphaSpriteMaskTex", Texture2D.whiteTexture);
                renderer.SetPropertyBlock(RendererPropertyBlock);

                isDirtyRendererPropertyBlock = false;
            }
        }
    }
}
