// Stand-in for UnityEngine.Rigidbody, ForceMode and RigidbodyConstraints: keeps its values; no simulation, so a force changes the velocity at once by what one step would.
using System;

namespace UnityEngine
{
    public enum ForceMode
    {
        Force = 0,
        Impulse = 1,
        VelocityChange = 2,
        Acceleration = 5
    }

    [Flags]
    public enum RigidbodyConstraints
    {
        None = 0,
        FreezePositionX = 2,
        FreezePositionY = 4,
        FreezePositionZ = 8,
        FreezePosition = 14,
        FreezeRotationX = 16,
        FreezeRotationY = 32,
        FreezeRotationZ = 64,
        FreezeRotation = 112,
        FreezeAll = 126
    }

    public class Rigidbody : Component
    {
        private float bodyMass = 1f;

        public Vector3 velocity { get; set; }

        public float mass
        {
            get { return bodyMass; }
            set { bodyMass = Math.Max(value, 1e-7f); }
        }

        public float drag { get; set; }

        public bool useGravity { get; set; } = true;

        public bool isKinematic { get; set; }

        public RigidbodyConstraints constraints { get; set; }

        // Ignored by a kinematic body.
        public void AddForce(Vector3 force, ForceMode mode = ForceMode.Force)
        {
            if (isKinematic)
            {
                return;
            }
            velocity += Constrain(VelocityChange(force, mode), RigidbodyConstraints.FreezePositionX);
        }

        // Pushes away from the explosion (lowered by upwardsModifier), fading linearly to nothing at the radius;
        // a radius of 0 pushes with the full force at any distance.
        public void AddExplosionForce(float explosionForce, Vector3 explosionPosition, float explosionRadius, float upwardsModifier = 0f, ForceMode mode = ForceMode.Force)
        {
            Vector3 position = transform.position;
            float distance = Vector3.Distance(position, explosionPosition);
            if (explosionRadius > 0f && distance > explosionRadius)
            {
                return;
            }
            Vector3 from = explosionPosition - Vector3.up * upwardsModifier;
            Vector3 direction = (position - from).normalized;
            float falloff = explosionRadius > 0f ? 1f - distance / explosionRadius : 1f;
            AddForce(direction * (explosionForce * falloff), mode);
        }

        private Vector3 VelocityChange(Vector3 amount, ForceMode mode)
        {
            switch (mode)
            {
                case ForceMode.Impulse:
                    return amount / bodyMass;
                case ForceMode.VelocityChange:
                    return amount;
                case ForceMode.Acceleration:
                    return amount * Time.fixedDeltaTime;
                default:
                    return amount * (Time.fixedDeltaTime / bodyMass);
            }
        }

        // Drops the components of the axes frozen by the constraints (firstAxis is the X flag of the group).
        private Vector3 Constrain(Vector3 change, RigidbodyConstraints firstAxis)
        {
            int x = (int)firstAxis;
            if ((constraints & (RigidbodyConstraints)x) != 0)
                change.x = 0f;
            if ((constraints & (RigidbodyConstraints)(x << 1)) != 0)
                change.y = 0f;
            if ((constraints & (RigidbodyConstraints)(x << 2)) != 0)
                change.z = 0f;
            return change;
        }
    }
}
