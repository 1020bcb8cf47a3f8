/*
 * Thin facade over a ComputeShaderController: each call forwards a raycast hit, brush change or
 * cursor toggle to that controller, which does the actual painting. Init can be called again to
 * point the same Paint at another controller.
 */
using UnityEngine;

public class Paint
{
    private ComputeShaderController shaderController;
    public ComputeShaderController ShaderCtrl => shaderController;

    private bool autoVFX = true;

    public Paint(ComputeShaderController cs)
    {
        Init(cs);
    }

    public void Init(ComputeShaderController cs)
    {
        shaderController = cs;
    }

    /// <summary>
    /// Listeners on OnChangeBrushData are notified before the controller receives the new brush
    /// data.
    /// </summary>
    public void ChangeBrush(BrushData data)
    {
        EventManager<BrushData>.TriggerEvent(EventName.OnChangeBrushData, data);
        shaderController.ChangeBrushData(data);
    }

    /// <summary>
    /// Stores the hit point and surface normal as the last painted position, then hides the cursor
    /// unless cursorEnabled is passed as true.
    /// </summary>
    public void UpdateLastPos(RaycastHit hitInfo, bool cursorEnabled = false)
    {
        shaderController.UpdateLastPoint(hitInfo.point, hitInfo.normal);

        SetCursorVisible(cursorEnabled);
    }

    public void PaintOnMouseHit(RaycastHit hitInfo, float maxDist = -1f)
    {
        shaderController.PaintOnMousePos(hitInfo, maxDist);
    }

    public void PaintOnRayHit(RaycastHit hitInfo, Transform cursorTrn, Vector3 origin, Vector3 dir, float maxDist = -1f)
    {
        shaderController.PaintOnRayHit(hitInfo, cursorTrn, origin, dir, maxDist, true);
    }

    public void EnableAutoVFX(bool enabled)
    {
        autoVFX = enabled;
    }

    public void StartPaint()
    {
    }

    public void EndPaint()
    {
    }
    public void SetCursorVisible(bool visible)
    {
        shaderController.SetCursorVisible(visible);
    }
}
