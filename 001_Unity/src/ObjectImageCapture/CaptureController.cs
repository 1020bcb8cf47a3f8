/*
 * Renders each child capture set of this object to PNG files through a chain of passes. First the
 * camera renders the set in a dirty state and in a clean state. Compute-shader passes then draw
 * outlines of both, a silhouette of the dirty render, and a locked image painted from that
 * silhouette. CaptureAll, run from the context menu, collects the sets and hides them all; a
 * coroutine then shows one set at a time, a frame apart per step, and hides it once its six images
 * are written. Every pass uses the one resolution and a fresh render texture that is read back and
 * released.
 */
using System;
using System.Collections;
using System.Collections.Generic;
using UnityEngine;
using UnityEngine.Events;

namespace ObjectImageCapture
{
    public class CaptureController : MonoBehaviour
    {
        [Header("Base")]
        [SerializeField] private ComputeShaderController computeShaderController;
        /// <summary>
        /// Rebuilt from the direct children on every CaptureAll, so anything assigned here in the
        /// Inspector is replaced.
        /// </summary>
        [SerializeField] private List<CaptureSet> captureSets;
        [SerializeField] private ComputeShader processorComputeShader;
        [SerializeField] private Camera captureCamera;

        /// <summary>
        /// Used as both texture side length and dispatch size: each kernel is dispatched with
        /// resolution / 8 groups per axis, so 512 gives 64 x 64 groups, and a value not divisible
        /// by 8 rounds down (500 gives 62).
        /// </summary>
        [SerializeField] private int resolution = 512; 

        [Header("Outline Rendering")]
        [SerializeField] private float outlineThickness = 2f;

        [Header("Locked Image Rendering")]
        [SerializeField] private Color lockedImgBaseColor;
        [SerializeField] private Color lockedImgBrushColor;
        [SerializeField] private Texture2D lockedImgBrushStrokeTex;
        [SerializeField] private Texture2D lockedImgBrushNoiseTex;
        /// <summary>
        /// Sent to the locked-image kernel as x and y of _LockedImageNoiseFactor, with
        /// lockedImgValueOffset as z and 0 as w.
        /// </summary>
        [SerializeField] private Vector2 lockedImgNoiseContrast = new Vector2(0f, 1f);
        [SerializeField, Range(-1, 1)] private float lockedImgValueOffset;

        [SerializeField] private Texture2D blackTex;

        private List<Texture2D> storedImages;

        /// <summary>
        /// Only direct children are checked, in sibling order, and that order is the order the sets
        /// are captured in. Children without a CaptureSet are skipped, and inactive children are
        /// still found.
        /// </summary>
        private void UpdateCaptureSetFromHierarchy()
        {
            captureSets = new List<CaptureSet>();
            for (int i = 0; i < this.transform.childCount; i++)
            {
                var captureSetObject = transform.GetChild(i).GetComponent<CaptureSet>();

                if (captureSetObject != null)
                {
                    captureSets.Add(captureSetObject);
                }
            }
        }
        /// <summary>
        /// Aborts before touching any set when no compute shader controller is assigned. Hiding
        /// every set first means the camera later sees only the one set the coroutine turns on.
        /// </summary>
        [ContextMenu("Capture All")]
        private void CaptureAll()
        {
            if (computeShaderController == null)
            {
                Debug.LogError("No Compute Shader Controller attached!");
                return;
            }

            UpdateCaptureSetFromHierarchy();

            foreach (var set in captureSets)
                set.SetSetActive(false);

            StartCoroutine(WaitForProcess());
        }

        /// <summary>
        /// Each yield return null waits one frame, so activating a set, the dirty capture, the
        /// clean capture and the outline passes each happen on a separate frame. The dirty state is
        /// captured before the clean one for every set.
        /// </summary>
        private IEnumerator WaitForProcess()
        {
            for (int i = 0; i < captureSets.Count; i++)
            {
                yield return null;

                var set = captureSets[i];
                // activeInHierarchy also reflects parents, so this re-enables the set's own object
                // whenever it is not active in the scene.
                if (!set.gameObject.activeInHierarchy)
                    set.gameObject.SetActive(true);

                set.SetSetActive(true);

                yield return null;
                var capturedImageDirty = CaptureDirtyState(set);

                yield return null;
                var capturedImageClean = CaptureCleanState(set);

                // Outlines
                yield return null;
                // Both camera captures get an outline. The silhouette comes from the dirty capture
                // only, and the locked image is built from that silhouette, so these last two
                // passes must keep this order.
                var outlinedImage = CSRenderOutline(capturedImageClean);
                var path = GetDefaultFilePath() + GetFilePathAddition(set, CaptureStep.CleanOutlined);
                SaveImage(outlinedImage, path);

                var outlinedDirtyImage = CSRenderOutline(capturedImageDirty);
                path = GetDefaultFilePath() + GetFilePathAddition(set, CaptureStep.DirtyOutlined);
                SaveImage(outlinedDirtyImage, path);

                // Sillhouette
                var sillhouetteImage = CSRenderSillhouette(capturedImageDirty);
                path = GetDefaultFilePath() + GetFilePathAddition(set, CaptureStep.DirtySillhouette);
                SaveImage(sillhouetteImage, path);

                // Locked Image
                var lockedAntiqueImage = CSRenderLockedAntique(sillhouetteImage);
                path = GetDefaultFilePath() + GetFilePathAddition(set, CaptureStep.Locked);
                SaveImage(lockedAntiqueImage, path);

                set.SaveComplete();

                // Hiding the set again keeps it out of the next set's captures.
                set.SetSetActive(false);
            }
        }
        /// <summary>
        /// Each AntiqueMesh is initiated and then bucket-filled with Color.clear before the leaves
        /// are hidden, so the render shows the meshes with cleared paint and no leaves.
        /// </summary>
        private Texture2D CaptureCleanState(CaptureSet set)
        {
            var antiqueMeshes = set.transform.GetComponentsInChildren<AntiqueMesh>();
            foreach (var mesh in antiqueMeshes)
            {
                // Initiate clean mesh
                computeShaderController.InitiateAntiqueMesh(mesh);
                // With no antique in play CSBucket fills the mesh last bound, so bind this one.
                computeShaderController.ChangeMeshRenderer(mesh);
                computeShaderController.CSBucket(Color.clear);
            }

            SetLeavesActive(set, false);
            return CaptureSingle(set, CaptureStep.Clean);
        }
        /// <summary>
        /// Meshes are only initiated, not filled, and leaves are switched on, so this render
        /// includes both.
        /// </summary>
        private Texture2D CaptureDirtyState(CaptureSet set)
        {
            var antiqueMeshes = set.transform.GetComponentsInChildren<AntiqueMesh>();
            foreach (var mesh in antiqueMeshes)
            {
                computeShaderController.InitiateAntiqueMesh(mesh);
            }

            SetLeavesActive(set, true);
            return CaptureSingle(set, CaptureStep.Dirty);
        }

        /// <summary>
        /// The camera is pointed at a new render texture for one Render call and detached right
        /// after. The pixels are then read back, saved under the step's name and returned, and the
        /// GPU texture is released.
        /// </summary>
        private Texture2D CaptureSingle(CaptureSet set, CaptureStep step)
        {
            var renderTexture = CreateRenderTexture(resolution);

            captureCamera.targetTexture = renderTexture;
            captureCamera.Render();

            captureCamera.targetTexture = null;
            var path = GetDefaultFilePath() + GetFilePathAddition(set, step); // default path: /Sprites/AntiqueImage/AntiqueImage_{name}_{step}.png

            var capturedImage = RenderTexToTex2D(renderTexture);
            SaveImage(capturedImage, path);

            renderTexture.Release();

            return capturedImage;
        }
        private Texture2D CSRenderSillhouette(Texture2D originalImage)
        {
            // Kernels are looked up by name on each call. _TexReference is the input image and
            // _TexResult the writable output.
            var kernelHandle = processorComputeShader.FindKernel("RenderSillhouette");
            var renderTexture = CreateRenderTexture(resolution);

            processorComputeShader.SetTexture(kernelHandle, "_TexReference", originalImage);
            processorComputeShader.SetTexture(kernelHandle, "_TexResult", renderTexture);

            processorComputeShader.Dispatch(kernelHandle, resolution / 8, resolution / 8, 1);

            var capturedImage = RenderTexToTex2D(renderTexture);
            renderTexture.Release();

            return capturedImage;
        }
        private Texture2D CSRenderLockedAntique(Texture2D sillhouetteImage)
        {
            var kernelHandle = processorComputeShader.FindKernel("RenderLockedImage");
            var renderTexture = CreateRenderTexture(resolution);

            processorComputeShader.SetInt("_Resolution", resolution);
            processorComputeShader.SetTexture(kernelHandle, "_TexResult", renderTexture);
            processorComputeShader.SetTexture(kernelHandle, "_TexReference", sillhouetteImage);
            processorComputeShader.SetTexture(kernelHandle, "_LockedImgBrushStrokeTex", lockedImgBrushStrokeTex);
            processorComputeShader.SetTexture(kernelHandle, "_LockedImgBrushNoiseTex", lockedImgBrushNoiseTex);
            processorComputeShader.SetVector("_LockedImgBaseColor", lockedImgBaseColor);
            processorComputeShader.SetVector("_LockedImgBrushColor", lockedImgBrushColor);
            // Packs the two contrast values and the value offset into one vector, because the
            // kernel reads them as a single Vector4.
            processorComputeShader.SetVector("_LockedImageNoiseFactor", new Vector4(lockedImgNoiseContrast.x,
                                                                                    lockedImgNoiseContrast.y,
                                                                                    lockedImgValueOffset, 0f));

            processorComputeShader.Dispatch(kernelHandle, resolution / 8, resolution / 8, 1);

            var capturedImage = RenderTexToTex2D(renderTexture);
            renderTexture.Release();

            return capturedImage;
        }
        private Texture2D CSRenderOutline(Texture2D originalImage)
        {
            var kernelHandle = processorComputeShader.FindKernel("RenderOutline");
            var renderTexture = CreateRenderTexture(resolution);

            processorComputeShader.SetInt("_Resolution", resolution);
            processorComputeShader.SetTexture(kernelHandle, "_TexResult", renderTexture);
            processorComputeShader.SetTexture(kernelHandle, "_TexReference", originalImage);
            // outlineThickness is passed as is; the kernel decides its unit.
            processorComputeShader.SetFloat("_OutlineThickness", outlineThickness);

            processorComputeShader.Dispatch(kernelHandle, resolution / 8, resolution / 8, 1);

            var capturedImage = RenderTexToTex2D(renderTexture);
            renderTexture.Release();

            return capturedImage;
        }

        /// <summary>
        /// includeInactive is true so leaves that were hidden earlier are still found and can be
        /// switched back on.
        /// </summary>
        private void SetLeavesActive(CaptureSet set, bool state)
        {
            var leaves = set.transform.GetComponentsInChildren<Leaf>(true);
            foreach (var item in leaves)
            {
                item.gameObject.SetActive(state);
            }
        }

        /// <summary>
        /// ReadPixels copies from whichever RenderTexture is active, so rt must be made active
        /// first. The copy is into a new ARGB32 texture without mipmaps, and Apply uploads it so
        /// the result is ready for PNG encoding.
        /// </summary>
        private Texture2D RenderTexToTex2D(RenderTexture rt)
        {
            Texture2D tex = new Texture2D(rt.width, rt.height, TextureFormat.ARGB32, false);

            RenderTexture.active = rt;
            tex.ReadPixels(new Rect(0, 0, rt.width, rt.height), 0, 0);
            tex.Apply();

            RenderTexture.active = null; // RenderTexture 비활성화
            return tex;
        }
        /// <summary>
        /// enableRandomWrite lets compute kernels write into the texture; it must be set before
        /// Create. No depth buffer is allocated (depth 0).
        /// </summary>
        private RenderTexture CreateRenderTexture(int resolution)
        {
            var renderTexture = new RenderTexture(resolution, resolution, 0, RenderTextureFormat.ARGB32);
            renderTexture.enableRandomWrite = true;
            renderTexture.Create();

            return renderTexture;
        }
        /// <summary>
        /// Overwrites any existing file at path; WriteAllBytes throws if the target directory does
        /// not exist.
        /// </summary>
        private void SaveImage(Texture2D original, string path)
        {
            var bytes = original.EncodeToPNG();
            System.IO.File.WriteAllBytes(path, bytes);
        }
        /// <summary>
        /// Application.dataPath is the project's Assets folder in the editor, so files land under
        /// Assets/Sprites/AntiqueImage.
        /// </summary>
        private string GetDefaultFilePath()
        {
            return Application.dataPath + "/Sprites/AntiqueImage/" + "AntiqueImage_";
        }

        /// <summary>
        /// Enum.GetName gives the member name; for antique name Vase and step Locked the suffix is
        /// Vase_Locked.png.
        /// </summary>
        private string GetFilePathAddition(CaptureSet set, CaptureStep step)
        {
            return $"{set.targetData.antiqueName}_{Enum.GetName(typeof(CaptureStep), step)}.png";
        }
    }
}
