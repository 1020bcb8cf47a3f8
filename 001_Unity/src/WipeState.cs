/*
 * Wipe fill state that, after each base paint, paints the same hit again with the scrub brush and
 * emits particles.
 */
using UnityEngine;

public class WipeState : BaseFillState
{
    [SerializeField] private int emissionPerFrame = 1;
    [SerializeField] private ToolDataSO scrubData;
    [SerializeField] private ParticleSystem useParticle;
    public override void OnEnter()
    {
        base.OnEnter();
        fillType = FillType.Wipe;
    }

    protected override void OnPainting(RaycastHit hitInfo)
    {
        base.OnPainting(hitInfo);
        if (scrubData == null) return;
        Paint.ChangeBrush(scrubData.brushData);
        Paint.PaintOnMouseHit(hitInfo);
        // Restores the tool's own brush so later base paints use it.
        Paint.ChangeBrush(Parent.BrushData);
        useParticle.Emit(emissionPerFrame);
    }
}
