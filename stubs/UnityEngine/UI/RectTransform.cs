// Stand-in for UnityEngine.RectTransform: a Transform laid out by anchors, pivot and size inside its parent's rectangle.
using System;
using System.Collections.Generic;

namespace UnityEngine
{
    public sealed class RectTransform : Transform
    {
        /// <summary>
        /// Unlike Unity, this stub has no public anchorMin or anchorMax, and only SetDriven changes
        /// the anchors. A RectTransform that SetDriven never reaches keeps Unity's default for a
        /// new object: both anchors at the centre (0.5, 0.5).
        /// </summary>
        private Vector2 anchorMinValue = new Vector2(0.5f, 0.5f);
        private Vector2 anchorMaxValue = new Vector2(0.5f, 0.5f);
        private Vector2 sizeDeltaValue = new Vector2(100f, 100f);
        private Vector2 pivotValue = new Vector2(0.5f, 0.5f);

        private RectTransform()
        {
        }

        public Rect rect
        {
            get
            {
                Canvas.DriveRootOf(this);
                return RawRect;
            }
        }

        public Vector2 sizeDelta
        {
            get
            {
                Canvas.DriveRootOf(this);
                return sizeDeltaValue;
            }
            set { ChangeLayout(() => sizeDeltaValue = value); }
        }

        public Vector2 pivot
        {
            get
            {
                Canvas.DriveRootOf(this);
                return pivotValue;
            }
            set { ChangeLayout(() => pivotValue = value); }
        }

        // The pivot's position relative to the anchors' reference point.
        public Vector2 anchoredPosition
        {
            get
            {
                Canvas.DriveRootOf(this);
                return RawAnchoredPosition;
            }
            set
            {
                Canvas.DriveRootOf(this);
                RawAnchoredPosition = value;
            }
        }

        public Vector2 offsetMin
        {
            get
            {
                Canvas.DriveRootOf(this);
                return RawAnchoredPosition - Scale(sizeDeltaValue, pivotValue);
            }
            set
            {
                Vector2 offset = value - offsetMin;
                Vector2 position = RawAnchoredPosition + Scale(offset, Vector2.one - pivotValue);
                ChangeLayout(() => sizeDeltaValue -= offset);
                RawAnchoredPosition = position;
            }
        }

        public Vector2 offsetMax
        {
            get
            {
                Canvas.DriveRootOf(this);
                return RawAnchoredPosition + Scale(sizeDeltaValue, Vector2.one - pivotValue);
            }
            set
            {
                Vector2 offset = value - offsetMax;
                Vector2 position = RawAnchoredPosition + Scale(offset, pivotValue);
                ChangeLayout(() => sizeDeltaValue += offset);
                RawAnchoredPosition = position;
            }
        }

        // The four corners of the rectangle in world space: bottom left, top left, top right, bottom right.
        public void GetWorldCorners(Vector3[] fourCornersArray)
        {
            if (fourCornersArray == null || fourCornersArray.Length < 4)
            {
                Debug.LogError("Calling GetWorldCorners with an array that is null or has less than 4 elements.");
                return;
            }
            Rect r = rect;
            fourCornersArray[0] = TransformPoint(new Vector3(r.xMin, r.yMin, 0f));
            fourCornersArray[1] = TransformPoint(new Vector3(r.xMin, r.yMax, 0f));
            fourCornersArray[2] = TransformPoint(new Vector3(r.xMax, r.yMax, 0f));
            fourCornersArray[3] = TransformPoint(new Vector3(r.xMax, r.yMin, 0f));
        }

        // Adds a RectTransform in place of a plain Transform, as the UI components require one.
        internal static RectTransform EnsureOn(GameObject go)
        {
            if (go == null)
            {
                return null;
            }
            RectTransform existing = go.transform as RectTransform;
            if (existing != null)
            {
                return existing;
            }
            go.AddComponent<RectTransform>();
            return go.transform as RectTransform;
        }

        private static Vector2 Scale(Vector2 a, Vector2 b)
        {
            return new Vector2(a.x * b.x, a.y * b.y);
        }

        private Rect ParentRect
        {
            get
            {
                RectTransform parentRect = parent as RectTransform;
                return parentRect != null ? parentRect.RawRect : new Rect(0f, 0f, 0f, 0f);
            }
        }

        internal Rect RawRect
        {
            get
            {
                Vector2 size = Scale(ParentRect.size, anchorMaxValue - anchorMinValue) + sizeDeltaValue;
                return new Rect(-Scale(pivotValue, size), size);
            }
        }

        // Where the pivot sits, in the parent's space, when anchoredPosition is zero.
        private Vector2 AnchorReference
        {
            get
            {
                Rect p = ParentRect;
                Vector2 anchor = new Vector2(
                    Mathf.LerpUnclamped(anchorMinValue.x, anchorMaxValue.x, pivotValue.x),
                    Mathf.LerpUnclamped(anchorMinValue.y, anchorMaxValue.y, pivotValue.y));
                return p.min + Scale(anchor, p.size);
            }
        }

        internal Vector2 RawAnchoredPosition
        {
            get { return (Vector2)localPosition - AnchorReference; }
            set
            {
                Vector2 reference = AnchorReference;
                localPosition = new Vector3(reference.x + value.x, reference.y + value.y, localPosition.z);
            }
        }

        // Sets the layout values the canvas drives, keeping the children where their anchors put them.
        internal void SetDriven(Vector2 anchors, Vector2 size, Vector2 pivotPoint)
        {
            if (anchorMinValue == anchors && anchorMaxValue == anchors && sizeDeltaValue == size && pivotValue == pivotPoint)
            {
                return;
            }
            ChangeLayout(() =>
            {
                anchorMinValue = anchors;
                anchorMaxValue = anchors;
                sizeDeltaValue = size;
                pivotValue = pivotPoint;
            });
        }

        // Changes anchors, pivot or size as Unity does: this one and every RectTransform below keep
        // their anchoredPosition, so their local positions follow the new rectangles.
        private void ChangeLayout(Action change)
        {
            Canvas.DriveRootOf(this);
            List<KeyValuePair<RectTransform, Vector2>> kept = new List<KeyValuePair<RectTransform, Vector2>>();
            Keep(this, kept);
            change();
            foreach (KeyValuePair<RectTransform, Vector2> entry in kept)
            {
                entry.Key.RawAnchoredPosition = entry.Value;
            }
        }

        private static void Keep(RectTransform rt, List<KeyValuePair<RectTransform, Vector2>> kept)
        {
            kept.Add(new KeyValuePair<RectTransform, Vector2>(rt, rt.RawAnchoredPosition));
            for (int i = 0; i < rt.childCount; i++)
            {
                RectTransform child = rt.GetChild(i) as RectTransform;
                if (child != null)
                {
                    Keep(child, kept);
                }
            }
        }
    }
}
