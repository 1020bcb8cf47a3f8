// Stand-in for UnityEngine.Canvas: render mode, sorting and camera; a screen-space root canvas is laid over the screen.
namespace UnityEngine
{
    public enum RenderMode
    {
        ScreenSpaceOverlay = 0,
        ScreenSpaceCamera = 1,
        WorldSpace = 2
    }

    // A MonoBehaviour here (a Behaviour in Unity) so that it gets its RectTransform when added.
    [RequireComponent(typeof(RectTransform))]
    public sealed class Canvas : MonoBehaviour
    {
        private static bool driving;

        [SerializeField]
        private RenderMode renderModeValue = RenderMode.ScreenSpaceOverlay;

        [SerializeField]
        private int sortingOrderValue;

        [SerializeField]
        private Camera worldCameraValue;

        [SerializeField]
        private float planeDistanceValue = 100f;

        static Canvas()
        {
            UnityStandIn.Engine.EarlyUpdate += DriveAll;
        }

        public RenderMode renderMode
        {
            get { return renderModeValue; }
            set { renderModeValue = value; }
        }

        public int sortingOrder
        {
            get { return sortingOrderValue; }
            set { sortingOrderValue = value; }
        }

        public Camera worldCamera
        {
            get { return worldCameraValue; }
            set { worldCameraValue = value; }
        }

        public float planeDistance
        {
            get { return planeDistanceValue; }
            set { planeDistanceValue = value; }
        }

        private void Awake()
        {
            RectTransform.EnsureOn(gameObject);
        }

        // The scale a CanvasScaler on this canvas asks for (1 without one).
        internal float ScaleFactor
        {
            get
            {
                // The factor is read from the CanvasScaler on every call. In Unity, the scaler
                // writes it into the canvas's scaleFactor during its own Update, and this stub's
                // Canvas has no such property.
                UI.CanvasScaler scaler = GetComponent<UI.CanvasScaler>();
                return scaler != null && scaler.enabled ? scaler.ScaleFactorFor(this) : 1f;
            }
        }

        // The camera UI raycasts on this canvas go through; null for an overlay canvas.
        internal Camera EventCamera
        {
            get
            {
                if (renderModeValue == RenderMode.ScreenSpaceOverlay)
                {
                    return null;
                }
                if (renderModeValue == RenderMode.ScreenSpaceCamera)
                {
                    return worldCameraValue;
                }
                return worldCameraValue != null ? worldCameraValue : Camera.main;
            }
        }

        // The topmost enabled Canvas on t or above it (a root canvas), or null.
        internal static Canvas RootOf(Transform t)
        {
            Canvas root = null;
            for (; t != null; t = t.parent)
            {
                foreach (Canvas canvas in t.GetComponents<Canvas>())
                {
                    if (canvas.enabled)
                    {
                        root = canvas;
                    }
                }
            }
            return root;
        }

        internal static void DriveRootOf(Transform t)
        {
            if (driving)
            {
                return;
            }
            Canvas root = RootOf(t);
            if (root != null)
            {
                root.DriveLayout();
            }
        }

        private static void DriveAll()
        {
            foreach (Canvas canvas in FindObjectsOfType<Canvas>())
            {
                if (canvas.enabled && RootOf(canvas.transform) == canvas)
                {
                    canvas.DriveLayout();
                }
            }
        }

        // Lays a screen-space root canvas over the screen: an overlay canvas in screen pixels (its
        // centre at the screen's centre), a camera canvas on the camera's view at planeDistance.
        internal void DriveLayout()
        {
            if (driving || renderModeValue == RenderMode.WorldSpace || !gameObject.activeInHierarchy)
            {
                return;
            }
            driving = true;
            try
            {
                RectTransform rt = RectTransform.EnsureOn(gameObject);
                Camera cam = renderModeValue == RenderMode.ScreenSpaceCamera ? worldCameraValue : null;
                float pixelWidth = cam != null ? cam.pixelWidth : Screen.width;
                float pixelHeight = cam != null ? cam.pixelHeight : Screen.height;
                float scale = ScaleFactor;
                if (scale <= 0f)
                {
                    scale = 1f;
                }
                Vector2 size = new Vector2(pixelWidth / scale, pixelHeight / scale);
                rt.SetDriven(Vector2.zero, size, new Vector2(0.5f, 0.5f));

                Vector3 position;
                Quaternion rotation;
                float worldScale;
                if (cam != null)
                {
                    Transform camTransform = cam.transform;
                    position = camTransform.position + camTransform.forward * planeDistanceValue;
                    rotation = camTransform.rotation;
                    float worldHeight = cam.orthographic
                        ? 2f * cam.orthographicSize
                        : 2f * planeDistanceValue * Mathf.Tan(cam.fieldOfView * 0.5f * Mathf.Deg2Rad);
                    worldScale = size.y > 0f ? worldHeight / size.y : 1f;
                }
                else
                {
                    position = new Vector3(pixelWidth * 0.5f, pixelHeight * 0.5f, 0f);
                    rotation = Quaternion.identity;
                    worldScale = scale;
                }
                if (rt.position != position)
                {
                    rt.position = position;
                }
                if (rt.rotation != rotation)
                {
                    rt.rotation = rotation;
                }
                Vector3 parentScale = rt.parent != null ? rt.parent.lossyScale : Vector3.one;
                Vector3 localScale = new Vector3(
                    parentScale.x != 0f ? worldScale / parentScale.x : worldScale,
                    parentScale.y != 0f ? worldScale / parentScale.y : worldScale,
                    parentScale.z != 0f ? worldScale / parentScale.z : worldScale);
                if (rt.localScale != localScale)
                {
                    rt.localScale = localScale;
                }
            }
            finally
            {
                driving = false;
            }
        }
    }
}
