// Stand-in for UnityEngine.Collision and ContactPoint: what OnCollision* messages receive; with no physics engine, a test or driver builds them.
namespace UnityEngine
{
    public struct ContactPoint
    {
        // Stand-in only: Unity's physics engine fills contacts; here a test or driver playing it builds them.
        public ContactPoint(Vector3 point, Vector3 normal, Collider thisCollider, Collider otherCollider)
        {
            this.point = point;
            this.normal = normal;
            this.thisCollider = thisCollider;
            this.otherCollider = otherCollider;
        }

        public Vector3 point { get; }

        public Vector3 normal { get; }

        public Collider thisCollider { get; }

        public Collider otherCollider { get; }
    }

    public class Collision
    {
        private readonly ContactPoint[] contactPoints;

        // Stand-in only: Unity's physics engine makes collisions; here a test or driver playing it builds one
        // for the collider that was hit (collider is the other object's, as seen by the receiver).
        public Collision(Collider collider, ContactPoint[] contacts, Vector3 relativeVelocity)
        {
            this.collider = collider;
            contactPoints = contacts ?? new ContactPoint[0];
            this.relativeVelocity = relativeVelocity;
        }

        public Collider collider { get; }

        public Vector3 relativeVelocity { get; }

        public Rigidbody rigidbody
        {
            get { return collider != null ? collider.attachedRigidbody : null; }
        }

        // The rigidbody's object when there is one, else the collider's.
        public GameObject gameObject
        {
            get
            {
                Rigidbody body = rigidbody;
                if (body != null)
                {
                    return body.gameObject;
                }
                return collider != null ? collider.gameObject : null;
            }
        }

        public Transform transform
        {
            get
            {
                GameObject go = gameObject;
                return go != null ? go.transform : null;
            }
        }

        public ContactPoint[] contacts
        {
            get { return (ContactPoint[])contactPoints.Clone(); }
        }
    }
}
