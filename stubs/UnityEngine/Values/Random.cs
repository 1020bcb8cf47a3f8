// Stand-in for UnityEngine.Random: a seedable xorshift128 generator with Unity's inclusive/exclusive Range ends.
using System;

namespace UnityEngine
{
    public static class Random
    {
        /// <summary>
        /// The four state words are static fields shared by every caller, with no thread check:
        /// Unity's Random throws when it is used off the main thread, while this stub runs on any
        /// thread.
        /// </summary>
        private static uint s0;
        private static uint s1;
        private static uint s2;
        private static uint s3;

        static Random()
        {
            InitState(Environment.TickCount);
        }

        public static void InitState(int seed)
        {
            s0 = (uint)seed;
            s1 = s0 * 1812433253u + 1u;
            s2 = s1 * 1812433253u + 1u;
            s3 = s2 * 1812433253u + 1u;
            if ((s0 | s1 | s2 | s3) == 0u)
            {
                s3 = 1u;
            }
        }

        private static uint NextUInt()
        {
            uint t = s0 ^ (s0 << 11);
            s0 = s1;
            s1 = s2;
            s2 = s3;
            s3 = s3 ^ (s3 >> 19) ^ t ^ (t >> 8);
            return s3;
        }

        // Uniform in [0, 1], both ends included.
        public static float value => (NextUInt() & 0x7FFFFFu) / 8388607f;

        // Both ends included.
        public static float Range(float minInclusive, float maxInclusive)
        {
            return minInclusive + (maxInclusive - minInclusive) * value;
        }

        // Min included, max excluded; equal ends give min.
        public static int Range(int minInclusive, int maxExclusive)
        {
            if (minInclusive < maxExclusive)
            {
                long span = (long)maxExclusive - minInclusive;
                return (int)(minInclusive + (long)(NextUInt() % (ulong)span));
            }
            if (minInclusive > maxExclusive)
            {
                long span = (long)minInclusive - maxExclusive;
                return (int)(minInclusive - (long)(NextUInt() % (ulong)span));
            }
            return minInclusive;
        }

        public static Vector3 onUnitSphere
        {
            get
            {
                float z = value * 2f - 1f;
                double angle = value * 2.0 * Math.PI;
                float r = (float)Math.Sqrt(Math.Max(0f, 1f - z * z));
                return new Vector3((float)Math.Cos(angle) * r, (float)Math.Sin(angle) * r, z);
            }
        }

        public static Quaternion rotation
        {
            get
            {
                float u1 = value;
                double a2 = value * 2.0 * Math.PI;
                double a3 = value * 2.0 * Math.PI;
                float r1 = (float)Math.Sqrt(1f - u1);
                float r2 = (float)Math.Sqrt(u1);
                return new Quaternion(
                    r1 * (float)Math.Sin(a2),
                    r1 * (float)Math.Cos(a2),
                    r2 * (float)Math.Sin(a3),
                    r2 * (float)Math.Cos(a3));
            }
        }
    }
}
