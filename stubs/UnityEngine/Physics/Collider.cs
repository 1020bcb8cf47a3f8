// Stand-in for UnityEngine.Collider, BoxCollider, SphereCollider and MeshCollider: shapes that Physics.Raycast tests in world space.
using System;
using System.Collections.Generic;

namespace UnityEngine
{
    public class Collider : Component
    {
        private static readonly List<Collider> registry = new List<Collider>();

        private bool colliderEnabled = true;

        public Collider()
        {
            registry.Add(this);
        }

        public bool enabled
        {
            get { return colliderEnabled; }
            set { colliderEnabled = value; }
        }

        public bool isTrigger { get; set; }

        // The rigidbody on this object or the nearest parent that has one.
        public Rigidbody attachedRigidbody
        {
            get { return (object)ownerObject != null ? GetComponentInParent<Rigidbody>() : null; }
        }

        // The world box around the shape.
        public Bounds bounds
        {
            get { return WorldBounds; }
        }

        internal virtual Bounds WorldBounds
        {
            get { return new Bounds(transform.position, Vector3.zero); }
        }

        // The entry point of the ray (direction normalized) into the shape within maxDistance; a ray that
        // starts inside a solid shape does not hit it. Leaves hit.collider for the caller.
        internal virtual bool Intersect(Ray ray, float maxDistance, out RaycastHit hit)
        {
            hit = default(RaycastHit);
            return false;
        }

        // Colliders on live objects of the scene (not prefab assets), in creation order.
        internal static List<Collider> Live()
        {
            registry.RemoveAll(c => c.isDestroyed);
            List<Collider> live = new List<Collider>();
            foreach (Collider collider in registry)
            {
                GameObject go = collider.ownerObject;
                if ((object)go != null && !go.isDestroyed && go.IsLive && !go.IsInPrefabAsset)
                {
                    live.Add(collider);
                }
            }
            return live;
        }

        internal static RaycastHit MakeHit(Ray ray, float distance, Vector3 normal)
        {
            RaycastHit hit = default(RaycastHit);
            hit.point = ray.GetPoint(distance);
            hit.normal = normal;
            hit.distance = distance;
            hit.hitTriangle = -1;
            return hit;
        }
    }

    public class BoxCollider : Collider
    {
        public Vector3 center { get; set; }

        public Vector3 size { get; set; } = Vector3.one;

        internal override Bounds WorldBounds
        {
            get
            {
                Matrix4x4 m = transform.localToWorldMatrix;
                Vector3 e = Abs(size) * 0.5f;
                Bounds world = new Bounds(m.MultiplyPoint3x4(center), Vector3.zero);
                for (int i = 0; i < 8; i++)
                {
                    world.Encapsulate(m.MultiplyPoint3x4(center + new Vector3((i & 1) == 0 ? -e.x : e.x, (i & 2) == 0 ? -e.y : e.y, (i & 4) == 0 ? -e.z : e.z)));
                }
                return world;
            }
        }

        // Slab test in the box's own space; the ray parameter stays a world distance.
        internal override bool Intersect(Ray ray, float maxDistance, out RaycastHit hit)
        {
            hit = default(RaycastHit);
            Matrix4x4 toLocal = transform.worldToLocalMatrix;
            Vector3 o = toLocal.MultiplyPoint3x4(ray.origin);
            Vector3 d = toLocal.MultiplyVector(ray.direction);
            Vector3 e = Abs(size) * 0.5f;
            Vector3 lo = center - e;
            Vector3 hi = center + e;
            float tNear = float.NegativeInfinity;
            float tFar = float.PositiveInfinity;
            int axis = -1;
            float sign = 0f;
            for (int i = 0; i < 3; i++)
            {
                if (Math.Abs(d[i]) < 1e-12f)
                {
                    if (o[i] < lo[i] || o[i] > hi[i])
                    {
                        return false;
                    }
                    continue;
                }
                float t1 = (lo[i] - o[i]) / d[i];
                float t2 = (hi[i] - o[i]) / d[i];
                float entrySign = -1f;
                if (t1 > t2)
                {
                    (t1, t2) = (t2, t1);
                    entrySign = 1f;
                }
                if (t1 > tNear)
                {
                    tNear = t1;
                    axis = i;
                    sign = entrySign;
                }
                tFar = Math.Min(tFar, t2);
            }
            if (axis < 0 || tNear > tFar || tNear < 0f || tNear > maxDistance)
            {
                return false;
            }
            Vector3 localNormal = Vector3.zero;
            localNormal[axis] = sign;
            Vector3 normal = toLocal.transpose.MultiplyVector(localNormal).normalized;
            hit = MakeHit(ray, tNear, normal);
            return true;
        }

        private static Vector3 Abs(Vector3 v)
        {
            return new Vector3(Math.Abs(v.x), Math.Abs(v.y), Math.Abs(v.z));
        }
    }

    public class SphereCollider : Collider
    {
        public Vector3 center { get; set; }

        public float radius { get; set; } = 0.5f;

        internal override Bounds WorldBounds
        {
            get { return new Bounds(transform.TransformPoint(center), Vector3.one * (2f * WorldRadius)); }
        }

        // Scaled by the largest axis of the object's scale.
        private float WorldRadius
        {
            get
            {
                Vector3 s = transform.lossyScale;
                return Math.Abs(radius) * Math.Max(Math.Abs(s.x), Math.Max(Math.Abs(s.y), Math.Abs(s.z)));
            }
        }

        internal override bool Intersect(Ray ray, float maxDistance, out RaycastHit hit)
        {
            hit = default(RaycastHit);
            Vector3 c = transform.TransformPoint(center);
            float r = WorldRadius;
            Vector3 oc = ray.origin - c;
            float c2 = Vector3.Dot(oc, oc) - r * r;
            if (c2 <= 0f)
            {
                return false;
            }
            float b = Vector3.Dot(oc, ray.direction);
            float discriminant = b * b - c2;
            if (discriminant < 0f)
            {
                return false;
            }
            float t = -b - (float)Math.Sqrt(discriminant);
            if (t < 0f || t > maxDistance)
            {
                return false;
            }
            Vector3 point = ray.GetPoint(t);
            hit = MakeHit(ray, t, (point - c).normalized);
            return true;
        }
    }

    public class MeshCollider : Collider
    {
        private Mesh cachedMesh;
        private int cachedVersion;
        private Matrix4x4 cachedMatrix;
        private Vector3[] worldVertices;
        private Bounds worldBounds;
        private bool mirrored;
        private TriangleTree tree;
        private Mesh mesh;
        private bool meshAssigned;

        // Until one is assigned, the mesh of the object's MeshFilter, taken at first use.
        public Mesh sharedMesh
        {
            get
            {
                if (!meshAssigned && (object)ownerObject != null)
                {
                    MeshFilter filter = GetComponent<MeshFilter>();
                    if (filter != null && filter.sharedMesh != null)
                    {
                        mesh = filter.sharedMesh;
                        meshAssigned = true;
                    }
                }
                return mesh;
            }
            set
            {
                mesh = value;
                meshAssigned = true;
            }
        }

        /// <summary>
        /// Here convex only drops the triangle index and uv from a hit, and rays still test the
        /// mesh's own triangles; Unity instead tests a convex collider against the convex hull it
        /// builds from the mesh, which can be larger than those triangles.
        /// </summary>
        public bool convex { get; set; }

        internal override Bounds WorldBounds
        {
            get { return Prepare() ? worldBounds : base.WorldBounds; }
        }

        // The nearest front face (clockwise seen from the ray) the ray crosses, with the uv there interpolated
        // from the triangle's corners; a convex collider reports no triangle or uv.
        internal override bool Intersect(Ray ray, float maxDistance, out RaycastHit hit)
        {
            hit = default(RaycastHit);
            if (!Prepare())
            {
                return false;
            }
            int[] tris = cachedMesh.TriangleData;
            Vector3 o = ray.origin;
            Vector3 dir = ray.direction;
            int bestTriangle = -1;
            float bestDistance = maxDistance;
            float bestU = 0f;
            float bestV = 0f;
            tree.Visit(ray, maxDistance, (triangle, best) =>
            {
                int t = triangle * 3;
                Vector3 a = worldVertices[tris[t]];
                Vector3 e1 = worldVertices[tris[t + 1]] - a;
                Vector3 e2 = worldVertices[tris[t + 2]] - a;
                Vector3 p = Vector3.Cross(dir, e2);
                float det = Vector3.Dot(e1, p);
                // det > 0 means the ray meets the clockwise (front) side; a mirroring transform flips the sides.
                if (mirrored ? det >= 0f : det <= 0f)
                {
                    return best;
                }
                float inv = 1f / det;
                Vector3 s = o - a;
                float u = Vector3.Dot(s, p) * inv;
                if (u < 0f || u > 1f)
                {
                    return best;
                }
                Vector3 q = Vector3.Cross(s, e1);
                float v = Vector3.Dot(dir, q) * inv;
                if (v < 0f || u + v > 1f)
                {
                    return best;
                }
                float distance = Vector3.Dot(e2, q) * inv;
                if (distance < 0f || distance > best)
                {
                    return best;
                }
                bestTriangle = triangle;
                bestDistance = distance;
                bestU = u;
                bestV = v;
                return distance;
            });
            if (bestTriangle < 0)
            {
                return false;
            }
            int i0 = tris[bestTriangle * 3];
            int i1 = tris[bestTriangle * 3 + 1];
            int i2 = tris[bestTriangle * 3 + 2];
            Vector3 normal = Vector3.Cross(worldVertices[i1] - worldVertices[i0], worldVertices[i2] - worldVertices[i0]).normalized;
            hit = MakeHit(ray, bestDistance, mirrored ? -normal : normal);
            if (!convex)
            {
                hit.hitTriangle = bestTriangle;
                Vector2[] uvs = cachedMesh.UvData;
                if (uvs.Length == cachedMesh.VertexData.Length)
                {
                    hit.hitTextureCoord = uvs[i0] * (1f - bestU - bestV) + uvs[i1] * bestU + uvs[i2] * bestV;
                }
            }
            return true;
        }

        // Brings the world-space copy of the mesh up to date; false when there is no mesh.
        private bool Prepare()
        {
            Mesh mesh = sharedMesh;
            if (mesh == null)
            {
                worldVertices = null;
                cachedMesh = null;
                return false;
            }
            Matrix4x4 m = transform.localToWorldMatrix;
            // The world copy is rebuilt whenever the mesh's contents change, whereas Unity's mesh
            // collider keeps the shape it baked until sharedMesh is assigned again.
            if (worldVertices != null && ReferenceEquals(mesh, cachedMesh) && mesh.version == cachedVersion && m.Equals(cachedMatrix))
            {
                return true;
            }
            Vector3[] local = mesh.VertexData;
            worldVertices = new Vector3[local.Length];
            for (int i = 0; i < local.Length; i++)
            {
                worldVertices[i] = m.MultiplyPoint3x4(local[i]);
            }
            worldBounds = new Bounds(local.Length > 0 ? worldVertices[0] : m.MultiplyPoint3x4(Vector3.zero), Vector3.zero);
            foreach (Vector3 v in worldVertices)
            {
                worldBounds.Encapsulate(v);
            }
            Vector3 c0 = new Vector3(m.m00, m.m10, m.m20);
            Vector3 c1 = new Vector3(m.m01, m.m11, m.m21);
            Vector3 c2 = new Vector3(m.m02, m.m12, m.m22);
            mirrored = Vector3.Dot(Vector3.Cross(c0, c1), c2) < 0f;
            tree = new TriangleTree(worldVertices, mesh.TriangleData);
            cachedMesh = mesh;
            cachedVersion = mesh.version;
            cachedMatrix = m;
            return true;
        }
    }
}
