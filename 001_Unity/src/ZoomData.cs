/*
 * Serializable zoom settings: an integer min/max range, a distance and a curve, which the
 * constructor leaves null.
 */
using System;
using UnityEngine;

[Serializable]
public struct ZoomData
{
    [SerializeField]
    public Vector2Int zoomMinMax;
    public float zoomDistance;
    public AnimationCurve zoomCurve;

    public ZoomData(Vector2Int minMax, float distance)
    {
        zoomMinMax = minMax;
        zoomDistance = distance;
        zoomCurve = null;
    }
}
