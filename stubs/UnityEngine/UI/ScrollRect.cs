// Stand-in for UnityEngine.UI.ScrollRect: normalized scroll positions that move the content inside the viewport.
using UnityEngine.EventSystems;

namespace UnityEngine.UI
{
    [RequireComponent(typeof(RectTransform))]
    public class ScrollRect : UIBehaviour
    {
        [SerializeField]
        private RectTransform m_Content;

        [SerializeField]
        private RectTransform m_Viewport;

        // Kept only while there is no content to move.
        [SerializeField]
        private Vector2 m_StoredPosition;

        public RectTransform content
        {
            get { return m_Content; }
            set { m_Content = value; }
        }

        public RectTransform viewport
        {
            get { return m_Viewport; }
            set { m_Viewport = value; }
        }

        /// <summary>
        /// Only the vertical axis is exposed here, while Unity's ScrollRect also offers
        /// horizontalNormalizedPosition and normalizedPosition.
        /// </summary>
        public float verticalNormalizedPosition
        {
            get { return GetNormalizedPosition(1); }
            set { SetNormalizedPosition(value, 1); }
        }

        private RectTransform ViewRect
        {
            get { return m_Viewport != null ? m_Viewport : transform as RectTransform; }
        }

        // The content's rectangle in the view's space.
        private bool ContentBounds(out Vector2 min, out Vector2 max)
        {
            min = max = Vector2.zero;
            RectTransform view = ViewRect;
            if (m_Content == null || view == null)
            {
                return false;
            }
            Vector3[] corners = new Vector3[4];
            m_Content.GetWorldCorners(corners);
            min = new Vector2(float.MaxValue, float.MaxValue);
            max = new Vector2(float.MinValue, float.MinValue);
            foreach (Vector3 corner in corners)
            {
                Vector3 local = view.InverseTransformPoint(corner);
                min = new Vector2(Mathf.Min(min.x, local.x), Mathf.Min(min.y, local.y));
                max = new Vector2(Mathf.Max(max.x, local.x), Mathf.Max(max.y, local.y));
            }
            return true;
        }

        private float GetNormalizedPosition(int axis)
        {
            Vector2 contentMin;
            Vector2 contentMax;
            if (!ContentBounds(out contentMin, out contentMax))
            {
                return m_StoredPosition[axis];
            }
            Rect view = ViewRect.rect;
            float contentSize = contentMax[axis] - contentMin[axis];
            float hidden = contentSize - view.size[axis];
            if (hidden <= 0f)
            {
                return view.min[axis] > contentMin[axis] ? 1f : 0f;
            }
            return (view.min[axis] - contentMin[axis]) / hidden;
        }

        private void SetNormalizedPosition(float value, int axis)
        {
            Vector2 contentMin;
            Vector2 contentMax;
            if (!ContentBounds(out contentMin, out contentMax))
            {
                m_StoredPosition[axis] = value;
                return;
            }
            Rect view = ViewRect.rect;
            float hidden = contentMax[axis] - contentMin[axis] - view.size[axis];
            float wantedMin = view.min[axis] - value * hidden;
            Vector3 shiftInView = Vector3.zero;
            shiftInView[axis] = wantedMin - contentMin[axis];
            if (Mathf.Abs(shiftInView[axis]) <= 0.01f)
            {
                return;
            }
            Vector3 shift = ViewRect.TransformVector(shiftInView);
            if (m_Content.parent != null)
            {
                shift = m_Content.parent.InverseTransformVector(shift);
            }
            // Unity's ScrollRect also zeroes the scroll velocity on that axis when it moves the
            // content this way, but this stub has no inertia, so nothing else changes.
            m_Content.localPosition += shift;
        }

        protected override void Awake()
        {
            base.Awake();
            RectTransform.EnsureOn(gameObject);
        }
    }
}
