/*
 * Transient state that snaps the tool visual onto the depth of the current antique while keeping
 * its screen position, then hands control straight to Move.
 */
using UnityEngine;

public class DirectMoveState : ToolState
{
    private new Camera camera;

    private float farClipZ;

    public override void OnAwake()
    {
        base.OnAwake();

        camera = Camera.main;
    }

    public override void OnEnter()
    {
        base.OnEnter();

        farClipZ = Vector3.Distance(Camera.main.transform.position, MonoSingleton<GameManager>.Instance.CurrentAntique.transform.position);

        Parent.ToolVisualTrn.position = GetDestination();

        Parent.FSM.ChangeState((int)ToolStateType.Move);
    }

    private Vector3 GetScreenPoint() => camera.WorldToScreenPoint(Parent.ToolVisualTrn.position);


    /// <summary>
    /// Keeps the visual's screen x and y and replaces its depth with the camera-to-antique
    /// distance, so the visual jumps along its own view ray to that depth.
    /// </summary>
    private Vector3 GetDestination()
    {
        var fromPos = GetScreenPoint();

        var point = fromPos;

        point.z = farClipZ;

        return camera.ScreenToWorldPoint(point);
    }
}
