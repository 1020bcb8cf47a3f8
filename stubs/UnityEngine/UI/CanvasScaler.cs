// Stand-in for UnityEngine.UI.CanvasScaler: scales its canvas with the screen size against a reference resolution.
using UnityEngine.EventSystems;

namespace UnityEngine.UI
{
    [RequireComponent(typeof(Canvas))]
    public class CanvasScaler : UIBehaviour
    {
        [SerializeField]
        private Vector2 m_ReferenceResolution = new Vector2(800f, 600f);

        [SerializeField]
        private float m_MatchWidthOrHeight;

        public Vector2 referenceResolution
        {
            get { return m_ReferenceResolution; }
            set { m_ReferenceResolution = value; }
        }

        public float matchWidthOrHeight
        {
            get { return m_MatchWidthOrHeight; }
            set { m_MatchWidthOrHeight = value; }
        }

        // Scale With Screen Size, matching width or height: the two axes' scales blended in log space.
        internal float ScaleFactorFor(Canvas canvas)
        {
            if (canvas.renderMode == RenderMode.WorldSpace || m_ReferenceResolution.x <= 0f || m_ReferenceResolution.y <= 0f)
            {
                return 1f;
            }
            Camera cam = canvas.renderMode == RenderMode.ScreenSpaceCamera ? canvas.worldCamera : null;
            float width = cam != null ? cam.pixelWidth : Screen.width;
            float height = cam != null ? cam.pixelHeight : Screen.height;
            float logWidth = Mathf.Log(width / m_ReferenceResolution.x, 2f);
            float logHeight = Mathf.Log(height / m_ReferenceResolution.y, 2f);
            return Mathf.Pow(2f, Mathf.Lerp(logWidth, logHeight, m_MatchWidthOrHeight));
        }
    }
}
