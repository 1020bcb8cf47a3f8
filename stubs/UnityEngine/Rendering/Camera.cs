// Stand-in for UnityEngine.Camera: render callbacks and messages; nothing is drawn.
using System.Collections.Generic;

namespace UnityEngine
{
    public enum CameraClearFlags
    {
        Skybox = 1,
        Color = 2,
        SolidColor = 2,
        Depth = 3,
        Nothing = 4
    }

    public partial class Camera : Behaviour
    {
        public delegate void CameraCallback(Camera cam);

        public static CameraCallback onPreCull;
        public static CameraCallback onPreRender;
        public static CameraCallback onPostRender;

        public float fieldOfView = 60f;
        public float nearClipPlane = 0.3f;
        public float farClipPlane = 1000f;
        public bool orthographic;
        public float orthographicSize = 5f;
        public float depth;
        public int cullingMask = -1;
        public CameraClearFlags clearFlags = CameraClearFlags.Skybox;
        public Color backgroundColor = new Color(0.19f, 0.3f, 0.47f, 0f);
        public RenderTexture targetTexture;

        public static Camera current { get; private set; }

        public static Camera main
        {
            get
            {
                foreach (Camera cam in FindObjectsOfType<Camera>())
                {
                    if (cam.enabled && cam.CompareTag("MainCamera"))
                        return cam;
                }
                return null;
            }
        }

        public int pixelWidth { get { return targetTexture != null ? targetTexture.width : Screen.width; } }

        public int pixelHeight { get { return targetTexture != null ? targetTexture.height : Screen.height; } }

        public float aspect { get { return (float)pixelWidth / pixelHeight; } }

        public void CopyFrom(Camera other)
        {
            fieldOfView = other.fieldOfView;
            nearClipPlane = other.nearClipPlane;
            farClipPlane = other.farClipPlane;
            orthographic = other.orthographic;
            orthographicSize = other.orthographicSize;
            depth = other.depth;
            cullingMask = other.cullingMask;
            clearFlags = other.clearFlags;
            backgroundColor = other.backgroundColor;
            targetTexture = other.targetTexture;
            transform.position = other.transform.position;
            transform.rotation = other.transform.rotation;
        }

        // Raises the callbacks and the OnWillRenderObject messages of the renderers this camera
        // sees (enabled, active, on a layer of the culling mask).
        public void Render()
        {
            Camera previous = current;
            current = this;
            if (targetTexture != null)
                targetTexture.Create();
            onPreCull?.Invoke(this);
            foreach (Renderer renderer in FindObjectsOfType<Renderer>())
            {
                if (renderer && renderer.enabled && renderer.gameObject.activeInHierarchy
                    && (cullingMask & (1 << renderer.gameObject.layer)) != 0)
                {
                    renderer.gameObject.SendMessage("OnWillRenderObject", SendMessageOptions.DontRequireReceiver);
                }
            }
            onPreRender?.Invoke(this);
            onPostRender?.Invoke(this);
            current = previous;
        }

        // Called by the stand-in engine once a frame, after LateUpdate: renders every enabled camera.
        internal static void RenderFrame()
        {
            List<Camera> cameras = new List<Camera>(FindObjectsOfType<Camera>());
            cameras.Sort((a, b) => a.depth.CompareTo(b.depth));
            foreach (Camera cam in cameras)
            {
                if (cam && cam.isActiveAndEnabled)
                    cam.Render();
            }
        }
    }
}
