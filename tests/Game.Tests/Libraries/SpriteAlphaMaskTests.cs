using Talroza.SpriteAlphaMask.Core.Components;
using Talroza.SpriteAlphaMask.Core.Model;
using Talroza.SpriteAlphaMask.Showcase;
using UnityEngine;
using UnityStandIn;
using Xunit;

namespace Game.Tests.Libraries
{
    public class SpriteAlphaMaskTests
    {
        private const string MaskProperty = "_AlphaSpriteMaskTex";

        private static Texture MaskOf(Renderer renderer)
        {
            var block = new MaterialPropertyBlock();
            renderer.GetPropertyBlock(block);
            return block.GetTexture(MaskProperty);
        }

        // The scene: a mask system drawing masks on layer 8, and the main camera.
        private static void BootWithSystemAndCamera()
        {
            Engine.Boot();
            var system = new GameObject("System").AddComponent<SpriteAlphaMaskSystem>();
            system.AlphaSpritesLayer = 8;
            var cameraObject = new GameObject("Camera");
            cameraObject.tag = "MainCamera";
            cameraObject.AddComponent<Camera>();
        }

        [Fact]
        public void MaskedSpriteTakesTheMaskOfTheLayerHoldingItsSortingOrder()
        {
            BootWithSystemAndCamera();

            var maskObject = new GameObject("Mask");
            maskObject.AddComponent<SpriteRenderer>();
            var mask = maskObject.AddComponent<AlphaMaskSprite>();
            mask.SortingOrderInterval = new SortingOrderInterval(0, 10);

            var reference = new GameObject("Reference").AddComponent<SpriteRenderer>();
            var controller = maskObject.AddComponent<AlphaMaskSpriteSortingOrderController>();

            var sprite = new GameObject("Sprite").AddComponent<SpriteRenderer>();
            sprite.sortingOrder = 5;
            sprite.gameObject.AddComponent<AlphaMaskedSprite>();

            Engine.Frames(2);
            var texture = Assert.IsType<RenderTexture>(MaskOf(sprite));
            Assert.Equal("Layer [0,10]", texture.name);
            Assert.Equal(0, maskObject.layer);

            // The showcase controller moves the mask's interval to start after the reference.
            reference.sortingOrder = 6;
            controller.ReferenceRenderer = reference;
            Engine.Frames(2);
            Assert.Equal(new SortingOrderInterval(6, 10), mask.SortingOrderInterval);
            Assert.Same(Texture2D.whiteTexture, MaskOf(sprite));

            sprite.sortingOrder = 7;
            Engine.Frame();
            Assert.Equal("Layer [6,10]", MaskOf(sprite).name);
        }

        [Fact]
        public void OverlappingMasksSplitIntoLayersAtTheirBounds()
        {
            BootWithSystemAndCamera();
            foreach (var interval in new[] { new SortingOrderInterval(0, 10), new SortingOrderInterval(5, 20), new SortingOrderInterval(30, 40) })
            {
                var maskObject = new GameObject("Mask");
                maskObject.AddComponent<SpriteRenderer>();
                maskObject.AddComponent<AlphaMaskSprite>().SortingOrderInterval = interval;
            }
            var sprites = new[] { 2, 7, 15, 25, 35 };
            var renderers = new SpriteRenderer[sprites.Length];
            for (int i = 0; i < sprites.Length; i++)
            {
                renderers[i] = new GameObject("Sprite").AddComponent<SpriteRenderer>();
                renderers[i].sortingOrder = sprites[i];
                renderers[i].gameObject.AddComponent<AlphaMaskedSprite>();
            }

            Engine.Frames(2);
            Assert.Equal("Layer [0,4]", MaskOf(renderers[0]).name);
            Assert.Equal("Layer [5,10]", MaskOf(renderers[1]).name);
            Assert.Equal("Layer [11,20]", MaskOf(renderers[2]).name);
            Assert.Null(MaskOf(renderers[3]));
            Assert.Equal("Layer [30,40]", MaskOf(renderers[4]).name);
        }
    }
}
