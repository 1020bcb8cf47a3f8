/*
 * Drives two developer tools on the DevStage telephone quad, whose masks are 8 by 8. The first
 * test activates AutoCleaner, presses G and waits for both channels of the mesh's target render
 * texture to read zero with completion at 100. It then checks the raw and processed clear textures
 * that SaveClearTex writes, and presses V to bring the masks back to full. The second test puts a
 * collider over the quad's left half, runs PixelValidator and waits for its PNG, which must mark
 * exactly the unblocked half.
 */
using System.Collections.Generic;
using System.IO;
using System.Linq;
using BigGustave;
using UnityEngine;
using UnityEngine.InputSystem;
using UnityStandIn;
using Xunit;

namespace Game.Tests.DevTools
{
    public class AutoCleanerTests
    {
        [Fact]
        public void GCleansTheWholeAntiqueVResetsItAndTheClearTexturesAreSavedAsPng()
        {
            Host.Boot();
            var stage = DevStage.Build();
            var completion = new List<float>();
            // Each completion value is appended so the last one can be checked after the sweep;
            // the listener is removed at the end.
            EventManager<float>.StartListening(EventName.OnCompletionChanged, completion.Add);
            var brush = new BrushData
            {
                brushTexture = DevStage.Solid(Color.white),
                brushSize = 0.3f,
                brushDirtLayerStrength = 1f,
                brushSmudgeLayerStrength = 1f
            };
            // Fields are set while the object is inactive, and it is activated only afterwards, so
            // Awake already sees the Antique layer mask, the full-strength brush and the 20 by 20
            // counts.
            var cleaner = DevStage.Inactive<AutoCleaner>("Auto Cleaner").With("antiqueLayer", (LayerMask)LayerMask.GetMask("Antique"))
                .With("brushData", brush).With("wCount", 20).With("hCount", 20);
            cleaner.gameObject.SetActive(true);
            Engine.Frames(3);
            // In the start state the white dirt and smudge masks give 255 in both red and green
            // for every pixel.
            var initial = DevStage.Pixels(stage.Mesh.TargetRT);
            Assert.All(initial, p => Assert.Equal((255, 255), (p.r, p.g)));

            Keyboard.current.Press(Key.G);
            Engine.Frame();
            Keyboard.current.Release(Key.G);
            Engine.Frames(25);
            Assert.All(DevStage.Pixels(stage.Mesh.TargetRT), p => Assert.Equal((0, 0), (p.r, p.g)));
            // The stage's completion curve is linear from 0 to 1, so the last completion event
            // must report 100 once everything is clean.
            Assert.Equal(100f, completion.Last());

            // Saved now, the clear texture marks every pixel cleaned (red and green 1, blue the
            // inverted mask blue) but the three corner pixels; the processed one shrinks that by a
            // pixel and fades its edge in over three.
            cleaner.SaveClearTex();
            string folder = Path.Combine(Application.dataPath, "Textures", "CleanedTexture", "Telephone");
            var clear = Png.Open(Path.Combine(folder, "Telephone_Body_ClearTex.png"));
            var processed = Png.Open(Path.Combine(folder, "Telephone_Body_ClearTex_Processed.png"));
            // PNG rows run from the top: texture row y is PNG row 7 - y.
            Pixel At(Png png, int x, int y) => png.GetPixel(x, DevStage.Resolution - 1 - y);
            // At(clear, 7, 7) reads PNG column 7, row 8 - 1 - 7 = 0, which is the top-right pixel.
            Assert.Equal(new Pixel(255, 255, 0), At(clear, 7, 7));
            Assert.Equal(new Pixel(0, 0, 0), At(clear, 0, 1));
            Assert.Equal(new Pixel(255, 255, 0), At(clear, 1, 1));
            Assert.Equal(new Pixel(0, 0, 0), At(processed, 1, 1));
            Assert.Equal(new Pixel(64, 64, 0), At(processed, 2, 2));
            Assert.Equal(new Pixel(128, 128, 0), At(processed, 3, 3));
            Assert.Equal(new Pixel(255, 255, 0), At(processed, 7, 7));

            Keyboard.current.Press(Key.V);
            Engine.Frame();
            Assert.All(DevStage.Pixels(stage.Mesh.TargetRT), p => Assert.Equal((255, 255), (p.r, p.g)));
            EventManager<float>.StopListening(EventName.OnCompletionChanged, completion.Add);
            Assert.Empty(Host.Problems);
        }

        [Fact]
        public void PixelValidatorMarksThePixelsItsRaysReachAndSavesThePng()
        {
            Host.Boot();
            DevStage.Build();
            // A box on the antique layer just in front of the quad's left half blocks its rays.
            var blocker = new GameObject("Blocker") { layer = LayerMask.NameToLayer("Antique") }.AddComponent<BoxCollider>();
            // A centre of -0.3 and a width of 0.6 span x from -0.6 to 0, covering the quad's left
            // half (x -0.5 to 0) over its full height.
            blocker.center = new Vector3(-0.3f, 0f, -12.1f);
            blocker.size = new Vector3(0.6f, 1.2f, 0.1f);
            var shape = new Mesh { vertices = new[] { Vector3.up } };
            var validator = Host.Add<PixelValidator>("Pixel Validator").With("validatorShape", shape).With("alwaysRegisterPixels", true);
            string folder = Path.Combine(Application.dataPath, "Textures", "CleanedTexture", "Telephone");
            // The project's folder of cleaned textures.
            Directory.CreateDirectory(folder);
            Engine.Frames(2);

            validator.ValidatePixels();
            string file = Path.Combine(folder, "ClearTex_PixelValidation_Body.png");
            // The PNG is written some frames after ValidatePixels returns, so frames are run until
            // the file appears, for at most 100; Png.Open then fails if it never does.
            for (int i = 0; i < 100 && !File.Exists(file); i++)
                Engine.Frame();
            var png = Png.Open(file);
            Assert.Equal(new Pixel(0, 0, 0), png.GetPixel(3, 4));
            Assert.Equal(new Pixel(255, 255, 0), png.GetPixel(4, 4));
            // Of the 64 pixels exactly 32 are marked red, the four right-hand columns times eight
            // rows.
            Assert.Equal(32, Enumerable.Range(0, 64).Count(i => png.GetPixel(i % 8, i / 8).R == 255));
            Assert.Empty(Host.Problems);
        }
    }
}
