// Stand-in for UnityEngine.Physics and QueryTriggerInteraction: raycasts against the enabled colliders of live objects; there is no simulation.
using System;

namespace UnityEngine
{
    public enum QueryTriggerInteraction
    {
        UseGlobal = 0,
        Ignore = 1,
        Collide = 2
    }

    public static class Physics
    {
        public const int IgnoreRaycastLayer = 1 << 2;
        public const int DefaultRaycastLayers = ~IgnoreRaycastLayer;

        // Whether UseGlobal queries hit triggers (Unity's project default).
        private const bool QueriesHitTriggers = true;

        public static bool Raycast(Vector3 origin, Vector3 direction, out RaycastHit hitInfo, float maxDistance = Mathf.Infinity,
            int layerMask = DefaultRaycastLayers, QueryTriggerInteraction queryTriggerInteraction = QueryTriggerInteraction.UseGlobal)
        {
            return Cast(origin, direction, out hitInfo, maxDistance, layerMask, queryTriggerInteraction);
        }

        public static bool Raycast(Ray ray, out RaycastHit hitInfo, float maxDistance = Mathf.Infinity, int layerMask = DefaultRaycastLayers,
            QueryTriggerInteraction queryTriggerInteraction = QueryTriggerInteraction.UseGlobal)
        {
            return Cast(ray.origin, ray.direction, out hitInfo, maxDistance, layerMask, queryTriggerInteraction);
        }

        // The nearest hit within maxDistance among the colliders the query may see.
        private static bool Cast(Vector3 origin, Vector3 direction, out RaycastHit hitInfo, float maxDistance, int layerMask,
            QueryTriggerInteraction queryTriggerInteraction)
        {
            hitInfo = default(RaycastHit);
            float length = direction.magnitude;
            if (length < 1e-20f || float.IsNaN(length) || maxDistance < 0f)
            {
                return false;
            }
            Ray ray = new Ray(origin, direction / length);
            // UseGlobal always hits triggers here, as QueriesHitTriggers is fixed at true, whereas
            // Unity reads Physics.queriesHitTriggers, which a script or the project settings can
            // turn off.
            bool hitTriggers = queryTriggerInteraction == QueryTriggerInteraction.Collide
                || (queryTriggerInteraction == QueryTriggerInteraction.UseGlobal && QueriesHitTriggers);
            bool found = false;
            float nearest = maxDistance;
            foreach (Collider collider in Collider.Live())
            {
                if (!collider.enabled || (collider.isTrigger && !hitTriggers) || (layerMask & (1 << collider.gameObject.layer)) == 0)
                {
                    continue;
                }
                RaycastHit hit;
                if (collider.Intersect(ray, nearest, out hit) && (!found || hit.distance < nearest))
                {
                    hit.hitCollider = collider;
                    hitInfo = hit;
                    nearest = hit.distance;
                    found = true;
                }
            }
            return found;
        }
    }
}
