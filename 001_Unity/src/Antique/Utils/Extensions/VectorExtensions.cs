/*
 * Each method returns a copy of a Vector3 with one axis replaced; the struct is passed by value,
 * so the caller's vector stays unchanged.
 */
using UnityEngine;

namespace Antique.Utils.Extensions
{
    public static class VectorExtensions
    {
        public static Vector3 SetX(this Vector3 vector, float x)
        {
            vector.x = x;
            return vector;
        }

        public static Vector3 SetY(this Vector3 vector, float y)
        {
            vector.y = y;
            return vector;
        }

        public static Vector3 SetZ(this Vector3 vector, float z)
        {
            vector.z = z;
            return vector;
        }
    }
}
