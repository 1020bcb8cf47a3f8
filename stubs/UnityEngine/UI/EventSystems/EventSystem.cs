// Stand-in for UnityEngine.EventSystems.EventSystem: the current selection with select/deselect events, and UI raycasts.
using System.Collections.Generic;
using UnityEngine.InputSystem;
using UnityEngine.UI;

namespace UnityEngine.EventSystems
{
    public class EventSystem : UIBehaviour
    {
        private static readonly List<EventSystem> systems = new List<EventSystem>();

        [SerializeField]
        private bool m_sendNavigationEvents = true;

        private GameObject m_CurrentSelected;
        private bool m_SelectionGuard;

        public static EventSystem current
        {
            get
            {
                systems.RemoveAll(s => s == null);
                return systems.Count > 0 ? systems[0] : null;
            }
            set
            {
                // An EventSystem that is not in the list of enabled systems is ignored here
                // without the error that Unity logs for it.
                int index = systems.IndexOf(value);
                if (index > 0)
                {
                    systems.RemoveAt(index);
                    systems.Insert(0, value);
                }
            }
        }

        public bool sendNavigationEvents
        {
            get { return m_sendNavigationEvents; }
            set { m_sendNavigationEvents = value; }
        }

        public GameObject currentSelectedGameObject
        {
            get { return m_CurrentSelected; }
        }

        internal bool alreadySelecting
        {
            get { return m_SelectionGuard; }
        }

        public void SetSelectedGameObject(GameObject selected)
        {
            SetSelectedGameObject(selected, new BaseEventData(this));
        }

        public void SetSelectedGameObject(GameObject selected, BaseEventData pointer)
        {
            if (m_SelectionGuard)
            {
                Debug.LogError("Attempting to select " + selected + "while already selecting an object.");
                return;
            }
            m_SelectionGuard = true;
            try
            {
                if (selected == m_CurrentSelected)
                {
                    return;
                }
                ExecuteEvents.Execute(m_CurrentSelected, pointer, ExecuteEvents.deselectHandler);
                m_CurrentSelected = selected;
                ExecuteEvents.Execute(m_CurrentSelected, pointer, ExecuteEvents.selectHandler);
            }
            finally
            {
                m_SelectionGuard = false;
            }
        }

        // The graphics with raycastTarget under eventData.position on enabled canvases, topmost first.
        public void RaycastAll(PointerEventData eventData, List<RaycastResult> raycastResults)
        {
            // Unity raycasts only canvases that carry a GraphicRaycaster, consults masks and
            // raycast filters, and also runs physics raycasters. This stub tests the rectangle of
            // every active raycastTarget graphic under an enabled canvas.
            raycastResults.Clear();
            List<Hit> hits = new List<Hit>();
            Dictionary<Canvas, Dictionary<Graphic, int>> depths = new Dictionary<Canvas, Dictionary<Graphic, int>>();
            foreach (Graphic graphic in FindObjectsOfType<Graphic>())
            {
                if (!graphic.isActiveAndEnabled || !graphic.raycastTarget)
                {
                    continue;
                }
                Canvas nearest = graphic.GetComponentInParent<Canvas>();
                if (nearest == null || !nearest.enabled)
                {
                    continue;
                }
                Canvas root = Canvas.RootOf(graphic.transform);
                root.DriveLayout();
                Camera eventCamera = root.EventCamera;
                RectTransform rect = graphic.transform as RectTransform;
                if (rect == null || !RectTransformUtility.RectangleContainsScreenPoint(rect, eventData.position, eventCamera) || !BlocksRaycasts(graphic.transform))
                {
                    continue;
                }
                Dictionary<Graphic, int> order;
                if (!depths.TryGetValue(root, out order))
                {
                    order = new Dictionary<Graphic, int>();
                    NumberGraphics(root.transform, order);
                    depths[root] = order;
                }
                float distance = 0f;
                if (eventCamera != null)
                {
                    distance = Vector3.Dot(rect.position - eventCamera.transform.position, eventCamera.transform.forward);
                }
                // Every graphic takes its root canvas's sortingOrder, whereas in Unity a nested
                // canvas that overrides sorting uses its own. Sorting layers play no part in this
                // order, unlike Unity's.
                hits.Add(new Hit { graphic = graphic, depth = order.TryGetValue(graphic, out int depth) ? depth : 0, sortingOrder = root.sortingOrder, overlay = eventCamera == null, distance = distance });
            }
            hits.Sort(CompareHits);
            for (int i = 0; i < hits.Count; i++)
            {
                raycastResults.Add(new RaycastResult
                {
                    gameObject = hits[i].graphic.gameObject,
                    distance = hits[i].distance,
                    index = i,
                    depth = hits[i].depth,
                    sortingOrder = hits[i].sortingOrder,
                    screenPosition = eventData.position
                });
            }
        }

        // True when the pointer is over a UI element that takes raycasts.
        public bool IsPointerOverGameObject()
        {
            // Unity asks its current input module about the last pointer event. This stub raycasts
            // anew at the Input System mouse position and involves no input module.
            Vector2? position = PointerPosition();
            if (position == null)
            {
                return false;
            }
            List<RaycastResult> results = new List<RaycastResult>();
            RaycastAll(new PointerEventData(this) { position = position.Value }, results);
            return results.Count > 0;
        }

        protected override void OnEnable()
        {
            base.OnEnable();
            systems.Add(this);
        }

        protected override void OnDisable()
        {
            systems.Remove(this);
            base.OnDisable();
        }

        private struct Hit
        {
            public Graphic graphic;
            public int depth;
            public int sortingOrder;
            public bool overlay;
            public float distance;
        }

        private static int CompareHits(Hit a, Hit b)
        {
            if (a.overlay != b.overlay)
            {
                return a.overlay ? -1 : 1;
            }
            if (a.sortingOrder != b.sortingOrder)
            {
                return b.sortingOrder.CompareTo(a.sortingOrder);
            }
            if (a.depth != b.depth)
            {
                return b.depth.CompareTo(a.depth);
            }
            return a.distance.CompareTo(b.distance);
        }

        // Draw order within a canvas: later in the hierarchy is drawn on top.
        private static void NumberGraphics(Transform t, Dictionary<Graphic, int> order)
        {
            foreach (Graphic graphic in t.GetComponents<Graphic>())
            {
                order[graphic] = order.Count;
            }
            for (int i = 0; i < t.childCount; i++)
            {
                NumberGraphics(t.GetChild(i), order);
            }
        }

        // A CanvasGroup with blocksRaycasts off lets raycasts through everything under it.
        private static bool BlocksRaycasts(Transform t)
        {
            // Every enabled group up to the root counts here. Unity stops this walk at a group
            // with ignoreParentGroups, a property this stub's CanvasGroup lacks.
            for (; t != null; t = t.parent)
            {
                foreach (CanvasGroup group in t.GetComponents<CanvasGroup>())
                {
                    if (group.enabled && !group.blocksRaycasts)
                    {
                        return false;
                    }
                }
            }
            return true;
        }

        // The pointer the UI follows: the current mouse of the Input System.
        private static Vector2? PointerPosition()
        {
            Mouse mouse = Mouse.current;
            if (mouse == null)
            {
                return null;
            }
            return mouse.position.ReadValue();
        }
    }
}
