/*
 * Judges whether a surface point sits in a tight spot by casting short rays around it. From a
 * point lifted slightly off the surface, it casts five rays: four along the surface and one
 * outward along the normal. Rays only count hits on the configured layers, and more than one hit
 * marks the point as complicated.
 */
using System.Collections.Generic;
using UnityEngine;

public class ComplexityChecker : MonoBehaviour
{
    [SerializeField] private LayerMask layer;

    private const float RAY_LENGTH = 0.2f;
    private const float RAY_Y = 0.05f;

    public bool IsComplicated(RaycastHit hitInfo)
    {
        Vector3 point = hitInfo.point;
        Vector3 normal = hitInfo.normal;

        // Two tangent directions built from the normal; a normal parallel to Vector3.right falls
        // back to Vector3.up for the first one.
        Vector3 dir2 = Vector3.Cross(normal, Vector3.right).normalized;
        if (dir2 == Vector3.zero) dir2 = Vector3.Cross(normal, Vector3.up).normalized;
        Vector3 dir3 = Vector3.Cross(normal, dir2).normalized;

        int hitCount = 0;

        List<Vector3> dirs = new();

        dirs.Add(dir2);
        dirs.Add(-dir2);
        dirs.Add(dir3);
        dirs.Add(-dir3);
        dirs.Add(normal);
        
        foreach (var dir in dirs)
        {
            // The lift of RAY_Y along the normal keeps the rays from starting inside the surface
            // that was hit.
            if (CheckRay(point + hitInfo.normal * RAY_Y, dir))
            {
                hitCount++;
            }
        }

        // A single hit, such as one nearby wall, is still treated as simple.
        if (hitCount > 1) return true;

        return false;
    }

    private bool CheckRay(Vector3 point, Vector3 dir)
    {
        RaycastHit hitInfo;

        if (Physics.Raycast(new Ray(point, dir), out hitInfo, RAY_LENGTH, layer))
        {
            return true;
        }

        return false;
    }
}
