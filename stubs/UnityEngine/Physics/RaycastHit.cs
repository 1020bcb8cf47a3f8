// Stand-in for UnityEngine.RaycastHit: what Physics.Raycast found.
namespace UnityEngine
{
    public struct RaycastHit
    {
        internal Collider hitCollider;
        internal int hitTriangle;
        internal Vector2 hitTextureCoord;

        public Vector3 point { get; set; }

        public Vector3 normal { get; set; }

        public float distance { get; set; }

        public Collider collider
        {
            get { return hitCollider; }
        }

        // The hit rigidbody's transform, else the collider's.
        public Transform transform
        {
            get
            {
                Rigidbody body = rigidbody;
                if (body != null)
                {
                    return body.transform;
                }
                return hitCollider != null ? hitCollider.transform : null;
            }
        }

        public Rigidbody rigidbody
        {
            get { return hitCollider != null ? hitCollider.attachedRigidbody : null; }
        }

        // The index of the mesh triangle hit; -1 when the collider is not a (concave) MeshCollider.
        public int triangleIndex
        {
            get { return hitTriangle; }
        }

        // The mesh's uv at the hit point; zero when the collider is not a (concave) MeshCollider.
        public Vector2 textureCoord
        {
            get { return hitTextureCoord; }
        }
    }
}
