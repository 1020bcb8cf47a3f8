// Stand-in helper (not a Unity API): a bounding-volume tree over a mesh collider's world-space triangles, so a raycast visits few of them.
using System;
using System.Collections.Generic;

namespace UnityEngine
{
    internal sealed class TriangleTree
    {
        private const int LeafSize = 4;

        private readonly List<Vector3> nodeMin = new List<Vector3>();
        private readonly List<Vector3> nodeMax = new List<Vector3>();
        // For a leaf: the first triangle in order and -count; for an inner node: the two children.
        private readonly List<int> nodeA = new List<int>();
        private readonly List<int> nodeB = new List<int>();
        private readonly int[] order;

        internal TriangleTree(Vector3[] vertices, int[] triangles)
        {
            int count = triangles.Length / 3;
            order = new int[count];
            Vector3[] centroids = new Vector3[count];
            for (int t = 0; t < count; t++)
            {
                order[t] = t;
                centroids[t] = (vertices[triangles[t * 3]] + vertices[triangles[t * 3 + 1]] + vertices[triangles[t * 3 + 2]]) / 3f;
            }
            if (count > 0)
            {
                Build(vertices, triangles, centroids, 0, count);
            }
        }

        // Calls test(triangle) for each triangle whose node box the ray meets within the distance that
        // test returns (the nearest hit so far), starting from maxDistance.
        internal void Visit(Ray ray, float maxDistance, Func<int, float, float> test)
        {
            if (nodeMin.Count == 0)
            {
                return;
            }
            Vector3 o = ray.origin;
            Vector3 d = ray.direction;
            Vector3 inv = new Vector3(1f / d.x, 1f / d.y, 1f / d.z);
            float best = maxDistance;
            Stack<int> stack = new Stack<int>();
            stack.Push(0);
            while (stack.Count > 0)
            {
                int node = stack.Pop();
                if (!HitsBox(nodeMin[node], nodeMax[node], o, inv, best))
                {
                    continue;
                }
                // A leaf keeps its first index into order in nodeA and its negated triangle count
                // in nodeB; for example, a leaf of three triangles starting at order[8] holds 8
                // and -3, so end is 8 - (-3) = 11.
                if (nodeA[node] >= 0 && nodeB[node] < 0)
                {
                    int start = nodeA[node];
                    int end = start - nodeB[node];
                    for (int i = start; i < end; i++)
                    {
                        best = test(order[i], best);
                    }
                }
                else
                {
                    stack.Push(nodeA[node]);
                    stack.Push(nodeB[node]);
                }
            }
        }

        private int Build(Vector3[] vertices, int[] triangles, Vector3[] centroids, int start, int end)
        {
            Vector3 min = new Vector3(float.PositiveInfinity, float.PositiveInfinity, float.PositiveInfinity);
            Vector3 max = -min;
            Vector3 cMin = min;
            Vector3 cMax = max;
            for (int i = start; i < end; i++)
            {
                int t = order[i];
                for (int k = 0; k < 3; k++)
                {
                    Vector3 v = vertices[triangles[t * 3 + k]];
                    min = Vector3.Min(min, v);
                    max = Vector3.Max(max, v);
                }
                cMin = Vector3.Min(cMin, centroids[t]);
                cMax = Vector3.Max(cMax, centroids[t]);
            }
            int node = nodeMin.Count;
            nodeMin.Add(min);
            nodeMax.Add(max);
            nodeA.Add(start);
            nodeB.Add(-(end - start));
            if (end - start <= LeafSize)
            {
                return node;
            }
            Vector3 extent = cMax - cMin;
            int axis = extent.x >= extent.y && extent.x >= extent.z ? 0 : extent.y >= extent.z ? 1 : 2;
            // All centroids share one value on the widest axis, so sorting cannot separate them;
            // the whole range stays a single leaf, even when it holds more than LeafSize
            // triangles.
            if (extent[axis] <= 0f)
            {
                return node;
            }
            Array.Sort(order, start, end - start, Comparer<int>.Create((a, b) => centroids[a][axis].CompareTo(centroids[b][axis])));
            // Splitting at the middle index after the sort puts half the range on each side, so 10
            // triangles become 5 and 5.
            int mid = (start + end) / 2;
            int left = Build(vertices, triangles, centroids, start, mid);
            int right = Build(vertices, triangles, centroids, mid, end);
            nodeA[node] = left;
            nodeB[node] = right;
            return node;
        }

        private static bool HitsBox(Vector3 min, Vector3 max, Vector3 o, Vector3 inv, float maxDistance)
        {
            float tMin = 0f;
            float tMax = maxDistance;
            for (int i = 0; i < 3; i++)
            {
                float t1 = (min[i] - o[i]) * inv[i];
                float t2 = (max[i] - o[i]) * inv[i];
                if (float.IsNaN(t1) || float.IsNaN(t2))
                {
                    // The ray runs along this slab's plane: inside it or not at all.
                    if (o[i] < min[i] || o[i] > max[i])
                    {
                        return false;
                    }
                    continue;
                }
                if (t1 > t2)
                {
                    (t1, t2) = (t2, t1);
                }
                tMin = Math.Max(tMin, t1);
                tMax = Math.Min(tMax, t2);
                if (tMin > tMax)
                {
                    return false;
                }
            }
            return true;
        }
    }
}
