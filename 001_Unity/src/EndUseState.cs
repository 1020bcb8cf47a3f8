/*
 * Redirects on entry: to Drag while the tool is still over an object, otherwise to Idle.
 */
using UnityEngine;

public class EndUseState : ToolState
{
    // 아직 사용해도 되는지 체크
    public override void OnEnter()
    {
        base.OnEnter();
        if (Parent.IsInObject)
        {
            Parent.FSM.ChangeState((int)ToolStateType.Drag);
        }
        else
        {
            Parent.FSM.ChangeState((int)ToolStateType.Idle);
        }
    }
}
