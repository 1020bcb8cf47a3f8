/*
 * Turns registered mask sprites into per-sorting-order mask layers and renders each layer into a
 * RenderTexture on demand. Masks register through a MaskRegistry, whose change event flags the
 * layer list for a rebuild on the next texture request. For each normal camera, pre-cull records
 * it as the current camera; during that pass masked sprites call GetMaskTexture, which renders a
 * dirty layer with a hidden helper camera that copies the current one and sees only
 * AlphaSpritesLayer. Post-render marks all layers dirty so the next camera renders them again.
 * IsRenderingMask is raised around the helper render so both sprite components can tell the two
 * passes apart.
 */
using System;
using Talroza.SpriteAlphaMask.Core.Model;
using UnityEngine;
using UnityEngine.Rendering;

namespace Talroza.SpriteAlphaMask.Core.Components
{
    [ExecuteInEditMode]
    public class SpriteAlphaMaskSystem : MonoBehaviour
    {
        /// <summary>
        /// Shared instance for components with no system assigned; filled lazily by
        /// GetOrCreateInstance.
        /// </summary>
        private static SpriteAlphaMaskSystem instance;

        public SortingOrderInterval CurrentRenderingSortingOrderInterval { get; private set; }

        /// <summary>
        /// Layer index, 0 to 31, that the mask camera renders. With the default -1, RenderLayer
        /// draws nothing.
        /// </summary>
        public int AlphaSpritesLayer = -1;

        public bool IsRendering { get; private set; }

        public bool IsRenderingMask { get; private set; }

        /// <summary>
        /// Gray level of the cleared mask background, scaled by 1/255: 255 gives 1.0 and 128 gives
        /// about 0.502.
        /// </summary>
        public byte DefaultMaskColor = 255;

        private MaskLayers maskLayers = new MaskLayers();

        private MaskLayersGenerator maskLayersGenerator = new MaskLayersGenerator();

        private MaskRegistry maskIntervalRegistry;

        /// <summary>
        /// Set by registry changes and cleared by GenerateLayers, so several changes before the
        /// next texture request cause only one rebuild.
        /// </summary>
        private bool needGenerateLayers;

        private Camera currentRenderingCamera;

        private GameObject cameraGO;

        public static SpriteAlphaMaskSystem GetOrCreateInstance()
        {
            if (instance == null)
            {
                instance = FindObjectOfType<SpriteAlphaMaskSystem>();

                // A missing instance is created only in the editor outside play mode; in a player
                // or in play mode the scene must already contain one.
                if (!instance && Application.isEditor && !Application.isPlaying)
                {
                    var instanceGO = new GameObject();
                    instanceGO.name = "SpriteAlphaMaskSystem";
                    instance = instanceGO.AddComponent<SpriteAlphaMaskSystem>();
                }
                else if (!instance)
                {
                    throw new System.Exception("Could not find a situable SpriteAlphaMaskSystem. Make sure you have a SpriteAlphaMaskSystem object in your scene.");
                }
            }

            return instance;
        }

        private MaskRegistry MaskIntervalRegistry
        {
            get
            {
                if (maskIntervalRegistry == null)
                {
                    maskIntervalRegistry = new MaskRegistry();
                }

                return maskIntervalRegistry;
            }
        }

        private GameObject CameraGO
        {
            get
            {
                if (cameraGO == null)
                {
                    this.cameraGO = new GameObject();
                    // Hidden from the hierarchy, never saved and kept inactive; the camera is
                    // driven only through explicit Render calls.
                    cameraGO.hideFlags = HideFlags.HideInHierarchy | HideFlags.DontSaveInEditor | HideFlags.DontSaveInBuild;
                    cameraGO.name = string.Format("MaskRendererCamera [{0:HH:m:s}] [{1}]", DateTime.Now, cameraGO.GetInstanceID());
                    cameraGO.SetActive(false);

                    cameraGO.AddComponent<Camera>();
                }

                return cameraGO;
            }
        }

        public void RegisterMask(AlphaMaskSprite mask)
        {
            MaskIntervalRegistry.Register(mask);
        }

        public void UnregisterMask(AlphaMaskSprite mask)
        {
            MaskIntervalRegistry.Unregister(mask);
        }

        public bool IsRegistered(AlphaMaskSprite mask)
        {
            return MaskIntervalRegistry.IsRegistered(mask);
        }

        public RenderTexture GetMaskTexture(int sortingOrder, Bounds bounds)
        {
            if (IsRenderingMask || !IsRendering)
            {
                Debug.LogWarning("AlphaSpriteMaskSystem::GetMaskTexture should only be called during the Masked Sprites rendering process.", this);
            }

            if (needGenerateLayers)
                GenerateLayers();

            if (maskLayers.Count > 0)
            {
                // A dirty layer is rendered once, and its texture is then served from cache until
                // post-render marks it dirty again.
                var interval = maskLayers.FindIntersecting(sortingOrder, bounds);
                if (interval != null)
                {
                    if (interval.Dirty)
                        RenderLayer(interval);

                    return interval.Texture;
                }
            }
            return null;
        }

        private void Clean()
        {
            this.maskLayers.Clear();
            DestroyCameraGO();
        }

        private void PrepareMaskRendererCamera(Camera renderingCamera, MaskLayer layer)
        {
            var cam = CameraGO.GetComponent<Camera>();
            // Copying keeps projection, position and viewport equal to the scene camera, so mask
            // pixels line up with the masked sprites on screen. Parenting makes the helper follow
            // that camera.
            cam.CopyFrom(renderingCamera);
            cam.transform.parent = renderingCamera.transform;

            // Recreate the render texture if either a new layer is being rendered or the render texture has changed dimensions since last use.
            if (layer.Texture == null)
            {
                layer.Texture = new RenderTexture(cam.pixelWidth, cam.pixelHeight, 0);
                layer.Texture.name = string.Format("Layer {0}", layer.SortingOrderInterval);
            }
            else if (layer.Texture.width != cam.pixelWidth || layer.Texture.height != cam.pixelHeight || !layer.Texture.IsCreated())
            {
                // Application.isEditor is also true in editor play mode, so the immediate variant
                // is used there as well; Destroy cannot be used outside play mode.
                if (Application.isEditor)
                {
                    DestroyImmediate(layer.Texture);
                }
                else
                {
                    Destroy(layer.Texture);
                }

                layer.Texture = new RenderTexture(cam.pixelWidth, cam.pixelHeight, 0);
                layer.Texture.name = string.Format("Layer {0}", layer.SortingOrderInterval);
            }

            cam.enabled = false;
            cam.backgroundColor = new Color(DefaultMaskColor / 255f, DefaultMaskColor / 255f, DefaultMaskColor / 255f, 1f);
            cam.clearFlags = CameraClearFlags.SolidColor;
            cam.targetTexture = layer.Texture;
            // Only objects that AlphaMaskSprite moved onto AlphaSpritesLayer during pre-cull are
            // drawn; for example, layer 8 gives a mask of 256.
            cam.cullingMask = 1 << AlphaSpritesLayer;
        }

        private void DestroyCameraGO()
        {
            if (cameraGO != null)
            {
                cameraGO.transform.parent = null;
                if (Application.isEditor)
                {
                    DestroyImmediate(cameraGO);
                }
                else
                {
                    Destroy(cameraGO);
                }
                cameraGO = null;
            }
        }

        private void MaskRegistry_IntervalRegistryChanged(object sender, EventArgs e)
        {
            needGenerateLayers = true;
        }

        private void OnEnable()
        {
            // Clean drops any layers and helper camera left from before, and GenerateLayers then
            // rebuilds the layers from the registry.
            Clean();

            MaskIntervalRegistry.MaskIntervalRegistryChanged += MaskRegistry_IntervalRegistryChanged;

            Camera.onPreCull += OnCameraPreRender;
            Camera.onPostRender += OnCameraPostRender;

            GenerateLayers();
        }

        private void OnDisable()
        {
            Clean();
            maskIntervalRegistry.MaskIntervalRegistryChanged -= MaskRegistry_IntervalRegistryChanged;

            Camera.onPreCull -= OnCameraPreRender;
            Camera.onPostRender -= OnCameraPostRender;
        }

        private void OnDestroy()
        {
            // Unsubscribes from every mask's change event and empties the registry.
            MaskIntervalRegistry.Clear();
        }

        private void OnCameraPreRender(Camera cam)
        {
            // Subscribed to Camera.onPreCull. The helper camera's own Render also fires it, so the
            // helper is excluded here to keep the scene camera as current. Reading CameraGO
            // creates the helper object if it is absent.
            if (cam != CameraGO.GetComponent<Camera>())
            {
                currentRenderingCamera = cam;
                this.IsRendering = true;
            }

        }

        private void OnCameraPostRender(Camera cam)
        {
            if (cam == currentRenderingCamera)
            {
                currentRenderingCamera = null;
                this.IsRendering = false;

                // Every layer is rendered again for the next camera, since each camera can differ
                // in view and size.
                maskLayers.SetAllDirty();
            }
        }

        private void RenderLayer(MaskLayer layer)
        {
            if (!IsRendering)
            {
                Debug.LogError("SpriteAlphaMaskSystem::RenderLayer - Can't render mask layer if there is no active camera assigned.", this);
                return;
            }

            // Shift values outside 0 to 31 would not give a valid culling mask, so such values
            // render nothing.
            if (AlphaSpritesLayer < 0 || AlphaSpritesLayer > 31)
            {
                return;
            }

            PrepareMaskRendererCamera(this.currentRenderingCamera, layer);
            this.CurrentRenderingSortingOrderInterval = layer.SortingOrderInterval;
            // While this is set, AlphaMaskSprite hooks move sprites onto the mask layer and
            // AlphaMaskedSprite skips texture assignment.
            this.IsRenderingMask = true;

            CameraGO.GetComponent<Camera>().Render();

            // Detaches the texture so it is no longer the helper camera's target between renders.
            CameraGO.GetComponent<Camera>().targetTexture = null;
            layer.Dirty = false;

            this.IsRenderingMask = false;
        }

        private void GenerateLayers()
        {
            this.maskLayersGenerator.GenerateLayers(this.MaskIntervalRegistry, this.maskLayers);
            needGenerateLayers = false;
        }
    }
}
