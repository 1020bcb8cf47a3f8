// Stand-in for UnityEngine.EventSystems.RaycastResult: one UI element hit by EventSystem.RaycastAll.
namespace UnityEngine.EventSystems
{
    public struct RaycastResult
    {
        public GameObject gameObject { get; set; }

        public float distance;
        public float index;
        public int depth;
        public int sortingOrder;
        public Vector2 screenPosition;
    }
}
