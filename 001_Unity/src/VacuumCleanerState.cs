/*
 * Vacuum fill state that drives fabric morphing and dirt particles. On entering, it finds and
 * caches the current antique's FabricMorpher if none is cached, enables morphing and keeps the
 * morph point on the tool. On exit it disables morphing and plays a wobble.
 */
using UnityEngine;
using UnityEngine.Serialization;

public class VacuumCleanerState : BaseFillState
{
    private FabricMorpher fabricMorpher;
    [SerializeField] private VacuumFill vacuumFill;
    
    [SerializeField] private float vfxPerFill = 1f;
    
    [SerializeField] private ParticleSystem vfxDirt;
    protected override void OnChildStart()
    {
        base.OnChildStart();
    }

    protected override void OnChildEnter()
    {
        base.OnChildEnter();
        if(fabricMorpher == null)
            fabricMorpher = GameManager.Instance.CurrentAntique.GetComponentInChildren<FabricMorpher>();
        fabricMorpher?.SetEnableMorph(true);
        fabricMorpher?.SetMorphPointPosition(Parent.ToolVisualTrn.position);
    }

    protected override void OnPainting(RaycastHit hitInfo)
    {
        base.OnPainting(hitInfo);
        fabricMorpher?.SetMorphPointPosition(Parent.ToolVisualTrn.position);
        // Particles scale with the fill: vfxPerFill 1 and a fill amount of 2.6 emit 3.
        vfxDirt.Emit(Mathf.RoundToInt(vfxPerFill * vacuumFill.CurFillAmount));
    }

    protected override void OnChildExit()
    {
        base.OnChildExit();
        fabricMorpher?.SetEnableMorph(false);
        fabricMorpher?.PlayWobble();
    }
}
