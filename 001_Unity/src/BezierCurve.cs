/*
 * Evaluates a Bezier curve over the serialized control points at parameter t by repeated linear
 * interpolation, known as De Casteljau's method.
 */
using UnityEngine;

public class BezierCurve : MonoBehaviour
{
    [SerializeField]
    private Vector3[] points;

    public Vector3 GetPoint(float t)
    {
        if (points.Length < 2) return Vector3.zero;

        return CalculateBezierPoint(t, points);
    }

    private Vector3 CalculateBezierPoint(float t, Vector3[] points)
    {
        int n = points.Length - 1;

        var temp = new Vector3[points.Length];
        for (int i = 0; i <= n; i++)
        {
            temp[i] = points[i];
        }

        for (int i = 1; i <= n; i++)
        {
            for (int j = 0; j <= n - i; j++)
            {
                // Each pass shrinks the live prefix by one entry, so temp[0] ends as the curve
                // point.
                temp[j] = (1 - t) * temp[j] + t * temp[j + 1];
            }
        }

        return temp[0];
    }
}
