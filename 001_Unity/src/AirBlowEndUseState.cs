/*
 * Hands control straight back to the air blow move state.
 */
using UnityEngine;

public class AirBlowEndUseState : ToolState
{
    public override void OnEnter()
    {
        base.OnEnter();
        Parent.FSM.ChangeState(ToolStateName.AirBlowMove);
    }
}
