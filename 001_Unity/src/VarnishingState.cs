/// <summary>
/// Fill state that sets its fill type to Varnish after the shared enter setup.
/// </summary>
public class VarnishingState : BaseFillState
{
    public override void OnEnter()
    {
        base.OnEnter();
        fillType = FillType.Varnish;
    }
}
