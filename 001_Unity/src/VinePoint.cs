/*
 * Watches its own local z rotation, and the first time it reaches 45 degrees it marks itself
 * attached and raises OnAttached. Values passed to SetProgress are only relayed to
 * OnChangeProgress.
 */
using System;
using UnityEngine;

public class VinePoint : MonoBehaviour
{
    private Transform nextPoint;
    private bool attached = false;
    public System.Action<float> OnChangeProgress { get; set; }
    public System.Action<VinePoint> OnAttached { get; set; }
    public bool Attached
    {
        get => attached;
    }
    private Vine vine;
    public Vine Vine
    {
        get => vine;
    }

    private Camera mainCam;

    private void Awake()
    {
        vine = GetComponentInParent<Vine>();
        mainCam = Camera.main;
    }

    private void Update()
    {
        CheckIsAttached();
    }

    public void SetProgress(float progress)
    {
        OnChangeProgress?.Invoke(progress);
    }

    private void CheckIsAttached()
    {
        if (attached) return;

        if(transform.localEulerAngles.z >= 45)
        {
            attached = true;
            OnAttached?.Invoke(this);
        }
    }

    public void SetNextPoint(Transform point)
    {
        nextPoint = point;
    }

    public Vector2 GetDirToNextPoint()
    {
        // The first point in a Vine gets no next point, so it returns zero. Otherwise the result
        // is the pixel offset between the two screen positions, with depth dropped.
        if (nextPoint == null) return Vector2.zero;

        Vector3 screenPos = mainCam.WorldToScreenPoint(transform.position);
        return mainCam.WorldToScreenPoint(nextPoint.position) - screenPos;
    }
}
