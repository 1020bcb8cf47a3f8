/*
 * Fill state that sets its fill type to Paint after the shared enter setup runs.
 */
using Febucci.UI.Core.Parsing;
using UnityEngine;

public class PaintingState : BaseFillState
{
    public override void OnEnter()
    {
        base.OnEnter();
        fillType = FillType.Paint;
    }
}
