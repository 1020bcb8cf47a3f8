/*
 * Sets up a CaptureController with two CaptureSets, for Telephone and Camera, each holding an
 * antique built by DevStage.Antique. It runs the controller's Capture All menu item and checks the
 * PNGs written to the catalogue folder. Each antique gets six images 16 pixels wide, and the
 * centre pixel shows the camera's background for Clean and Dirty and transparent black for the
 * other steps. The antiques are then left clean and hidden.
 */
using System.IO;
using BigGustave;
using ObjectImageCapture;
using UnityEngine;
using UnityStandIn;
using Xunit;

namespace Game.Tests.DevTools
{
    public class CaptureControllerTests
    {
        [Fact]
        public void CaptureAllWritesEveryStepOfEverySetAsPng()
        {
            Host.Boot();
            // The project's folder of catalogue images.
            string folder = Path.Combine(Application.dataPath, "Sprites", "AntiqueImage");
            Directory.CreateDirectory(folder);
            var camera = Host.Add<Camera>("Capture Camera");
            camera.clearFlags = CameraClearFlags.SolidColor;
            camera.backgroundColor = new Color32(51, 102, 153, 255);
            var controller = DevStage.Inactive<CaptureController>("Capture Controller");
            var meshes = new AntiqueMesh[2];
            AntiqueType[] names = { AntiqueType.Telephone, AntiqueType.Camera };
            for (int i = 0; i < 2; i++)
            {
                var data = ScriptableObject.CreateInstance<AntiqueData>();
                data.antiqueName = names[i];
                var set = new GameObject(names[i] + " Set").AddComponent<CaptureSet>();
                set.targetData = data;
                set.transform.SetParent(controller.transform);
                // The AntiqueMesh sits on the Body object, so its parent is the antique root, and
                // that root is moved under the set.
                meshes[i] = DevStage.Antique(new GameObject(names[i].ToString())).AntiqueMeshes[0];
                meshes[i].transform.parent.SetParent(set.transform);
            }
            controller.With("computeShaderController", Host.Add<ComputeShaderController>("Compute Shader Controller"))
                .With("processorComputeShader", StandInRendering.CreateComputeShader("ImageProcessor"))
                .With("captureCamera", camera).With("resolution", 16).gameObject.SetActive(true);
            Engine.Frame();

            // Menu uses reflection to find the method whose ContextMenu item is Capture All and
            // invokes it; it throws MissingMethodException if no method matches.
            DevStage.Menu(controller, "Capture All");
            Engine.Frames(10);

            foreach (AntiqueType name in names)
            {
                foreach (string step in new[] { "Clean", "Dirty", "CleanOutlined", "DirtyOutlined", "DirtySillhouette", "Locked" })
                {
                    var png = Png.Open(Path.Combine(folder, $"AntiqueImage_{name}_{step}.png"));
                    Assert.Equal(16, png.Width);
                    // The camera draws nothing but its background; the kernels draw nothing here.
                    var expected = step == "Clean" || step == "Dirty" ? new Pixel(51, 102, 153, 255, false) : new Pixel(0, 0, 0, 0, false);
                    // Pixel (8, 8) is the centre of the 16 by 16 image.
                    Assert.Equal(expected, png.GetPixel(8, 8));
                }
            }
            // Each set's antique was left in the clean state it was captured in, and hidden.
            foreach (var mesh in meshes)
            {
                // Both channels at 0 is the clean state.
                Assert.All(DevStage.Pixels(mesh.TargetRT), p => Assert.Equal((0, 0), (p.r, p.g)));
                Assert.False(mesh.gameObject.activeInHierarchy);
            }
            Assert.Empty(Host.Problems);
        }
    }
}
