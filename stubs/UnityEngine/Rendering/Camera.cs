// Stand-in for UnityEngine.Camera: projection math, render callbacks and OnWillRenderObject messages; a render only clears the target.
using System;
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
        private static readonly List<Camera> allCameras = new List<Camera>();

        public delegate void CameraCallback(Camera cam);

        public static CameraCallback onPreCull;
        public static CameraCallback onPreRender;
        public static CameraCallback onPostRender;

        public Camera()
        {
            allCameras.Add(this);
        }

        public float fieldOfView { get; set; } = 60f;

        public float nearClipPlane { get; set; } = 0.3f;

        public float farClipPlane { get; set; } = 1000f;

        public bool orthographic { get; set; }

        public float orthographicSize { get; set; } = 5f;

        public float depth { get; set; }

        public int cullingMask { get; set; } = -1;

        public CameraClearFlags clearFlags { get; set; } = CameraClearFlags.Skybox;

        public Color backgroundColor { get; set; } = new Color(0.19f, 0.3f, 0.47f, 0f);

        public RenderTexture targetTexture { get; set; }

        // The part of the target the camera draws to, in 0..1 of its size.
        public Rect rect { get; set; } = new Rect(0f, 0f, 1f, 1f);

        public static Camera current { get; private set; }

        // The first enabled camera tagged MainCamera.
        public static Camera main
        {
            get
            {
                foreach (Camera cam in LiveCameras())
                {
                    if (cam.isActiveAndEnabled && cam.CompareTag("MainCamera"))
                        return cam;
                }
                return null;
            }
        }

        // The target's pixels the camera covers (targetTexture, else the screen), clipped to the target.
        public Rect pixelRect
        {
            get
            {
                float w = targetTexture != null ? targetTexture.width : Screen.width;
                float h = targetTexture != null ? targetTexture.height : Screen.height;
                float xMin = Mathf.Clamp01(rect.xMin) * w;
                float yMin = Mathf.Clamp01(rect.yMin) * h;
                float xMax = Mathf.Clamp01(rect.xMax) * w;
                float yMax = Mathf.Clamp01(rect.yMax) * h;
                return new Rect(xMin, yMin, Math.Max(0f, xMax - xMin), Math.Max(0f, yMax - yMin));
            }
        }

        public int pixelWidth
        {
            get { return (int)Math.Round(pixelRect.width); }
        }

        public int pixelHeight
        {
            get { return (int)Math.Round(pixelRect.height); }
        }

        public float aspect
        {
            get
            {
                Rect r = pixelRect;
                return r.height > 0f ? r.width / r.height : 1f;
            }
        }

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
            rect = other.rect;
            transform.position = other.transform.position;
            transform.rotation = other.transform.rotation;
        }

        // Screen pixels (bottom-left origin) and z = distance in front of the camera.
        public Vector3 WorldToScreenPoint(Vector3 position)
        {
            Vector3 v = WorldToViewportPoint(position);
            Rect r = pixelRect;
            return new Vector3(r.x + v.x * r.width, r.y + v.y * r.height, v.z);
        }

        public Vector3 WorldToViewportPoint(Vector3 position)
        {
            Vector3 local = Quaternion.Inverse(transform.rotation) * (position - transform.position);
            Vector2 half = HalfExtents(local.z);
            return new Vector3(
                half.x != 0f ? 0.5f + 0.5f * local.x / half.x : 0.5f,
                half.y != 0f ? 0.5f + 0.5f * local.y / half.y : 0.5f,
                local.z);
        }

        // z is the distance in front of the camera to put the point at.
        public Vector3 ScreenToWorldPoint(Vector3 position)
        {
            return ViewportToWorld(ScreenToViewport(position), position.z);
        }

        // From the near plane through the screen point.
        public Ray ScreenPointToRay(Vector3 pos)
        {
            return ViewportRay(ScreenToViewport(pos));
        }

        public Ray ViewportPointToRay(Vector3 pos)
        {
            return ViewportRay(pos);
        }

        // Raises the callbacks and the OnWillRenderObject messages of the renderers this camera
        // sees (enabled, active, on a layer of the culling mask); a solid-colour camera with a
        // target texture clears it to the background colour.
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
            if (targetTexture != null && clearFlags == CameraClearFlags.SolidColor)
                targetTexture.Fill(backgroundColor);
            onPostRender?.Invoke(this);
            current = previous;
        }

        // Called by the stand-in engine once a frame, after LateUpdate: renders every enabled camera.
        internal static void RenderFrame()
        {
            List<Camera> cameras = LiveCameras();
            cameras.Sort((a, b) => a.depth.CompareTo(b.depth));
            foreach (Camera cam in cameras)
            {
                if (cam && cam.isActiveAndEnabled)
                    cam.Render();
            }
        }

        // Cameras of live objects in the scene, in creation order.
        private static List<Camera> LiveCameras()
        {
            allCameras.RemoveAll(c => c.isDestroyed);
            List<Camera> live = new List<Camera>();
            foreach (Camera cam in allCameras)
            {
                GameObject go = cam.ownerObject;
                if ((object)go != null && !go.IsInPrefabAsset && go.activeInHierarchy)
                    live.Add(cam);
            }
            return live;
        }

        // Half the width and height of the view at the given distance.
        private Vector2 HalfExtents(float distance)
        {
            float halfHeight = orthographic ? orthographicSize : distance * (float)Math.Tan(fieldOfView * 0.5f * Mathf.Deg2Rad);
            return new Vector2(halfHeight * aspect, halfHeight);
        }

        private Vector3 ScreenToViewport(Vector3 position)
        {
            Rect r = pixelRect;
            return new Vector3(
                r.width > 0f ? (position.x - r.x) / r.width : 0f,
                r.height > 0f ? (position.y - r.y) / r.height : 0f,
                position.z);
        }

        private Vector3 ViewportToWorld(Vector3 viewport, float distance)
        {
            Vector2 half = HalfExtents(distance);
            Vector3 local = new Vector3((viewport.x * 2f - 1f) * half.x, (viewport.y * 2f - 1f) * half.y, distance);
            return transform.position + transform.rotation * local;
        }

        private Ray ViewportRay(Vector3 viewport)
        {
            Vector3 origin = ViewportToWorld(viewport, nearClipPlane);
            Vector3 direction = orthographic ? transform.forward : origin - transform.position;
            return new Ray(origin, direction);
        }
    }
}
