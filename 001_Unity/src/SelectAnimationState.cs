/*
 * Pass-through state entered on selection. It broadcasts the tool, its data asset and its tool
 * type on OnToolSelected, vibrates, and switches to Move.
 */
using UnityEngine;
using DG.Tweening;

public class SelectAnimationState : ToolState
{
    public override void OnAwake()
    {
        base.OnAwake();
    }

    public override void OnEnter()
    {
        base.OnEnter();
        
        // Broadcast first, so other tools in Move or SurfaceMove, which listen for this event,
        // switch themselves to Deselect.
        EventManager<ToolBase>.TriggerEvent(EventName.OnToolSelected, Parent);
        EventManager<ToolDataSO>.TriggerEvent(EventName.OnToolSelected, Parent.ToolData);
        EventManager<ToolType>.TriggerEvent(EventName.OnToolSelected, Parent.ToolData.toolType);

        MonoSingleton<InputManager>.Instance.Vibrate(0.25f, 0.35f, 0.2f);

        ChangeStateToMove();
    }

    public override void OnExit()
    {
        base.OnExit();
    }

    private void ChangeStateToMove()
    {
        Parent.FSM.ChangeState((int)ToolStateType.Move);
    }
}
