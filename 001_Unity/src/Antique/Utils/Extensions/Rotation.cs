using UnityEngine;

namespace Antique.Utils.Extensions
{
    public static class Rotation
    {
        /// <summary>
        /// Signed angle in degrees from one rotation's forward to the other's, around the first
        /// rotation's up axis.
        /// </summary>
        public static float GetAngle(this Quaternion from, Quaternion to)
        {
            Vector3 up = from * Vector3.up;
            Vector3 fromForward = Vector3.ProjectOnPlane(from * Vector3.forward, up);
            Vector3 toForward = Vector3.ProjectOnPlane(to * Vector3.forward, up);
            return Vector3.SignedAngle(fromForward, toForward, up);
        }

        /// <summary>
        /// Clamps each euler angle to its range, reading angles above 180 as negative; an angle
        /// already inside its range is returned unchanged.
        /// </summary>
        public static Vector3 ClampEulerAngles(this Vector3 euler, Vector3 min, Vector3 max)
        {
            return new Vector3(ClampAngle(euler.x, min.x, max.x), ClampAngle(euler.y, min.y, max.y), ClampAngle(euler.z, min.z, max.z));
        }

        private static float ClampAngle(float angle, float min, float max)
        {
            float signed = Mathf.DeltaAngle(0f, angle);
            float clamped = Mathf.Clamp(signed, min, max);
            return Mathf.Approximately(clamped, signed) ? angle : clamped;
        }
    }
}
