/*
 * Scrubbing fill state that moves a morph cursor ahead of the tool and emits particles while the
 * mouse moves. Each update the cursor eases toward a point extrapolated from the tool's last
 * per-frame movement. Entering or exiting toggles fabric morphing and wobble only when the pointer
 * is not over UI. Dirt-removal events mark whether dirt is being removed, which holds back
 * particle emission.
 */
using UnityEngine;
using UnityEngine.EventSystems;

public class ScrubState : BaseFillState
{
    [SerializeField] private FabricMorpher morpher;
    [SerializeField] private Transform morphCursor;
    [SerializeField] private ParticleSystem particle;
    [SerializeField] private float followSpeed = 0.15f;
    [SerializeField] private float distanceMultiplier = 3f;
    [SerializeField] private int count = 2;
    
    [SerializeField] private float emitInterval = 0.2f;
    
    private float emitTimer;
    
    public override void OnAwake()
    {
        base.OnAwake();
    }

    public override void OnEnter()
    {
        base.OnEnter();
        fillType = FillType.Scrub;
        if (!EventSystem.current.IsPointerOverGameObject())
        {
            morpher?.SetEnableMorph(true);
            morpher?.StopWobble();
            if (morpher)
            {
                SetCursorPosition(toolPos);
            }
            else
            {
                // Without a morpher the last position is still seeded, so the first movement delta
                // starts from the current tool position.
                lastToolPos = toolPos;    
            }
        }

        emitTimer = 0;
        cleaning = false;
        
        EventManager<float>.StartListening(EventName.OnRemoveDirtPixels, OnGetRemovedDirts);
    }

    public override void OnUpdate()
    {
        base.OnUpdate();
        if (morphCursor)
        {
            LerpCursorPosition();
        }
        else
        {
            lastToolPos = toolPos;
        }

        if (particle && mouseMove)
        {
            emitTimer += Time.deltaTime;
            // Emits count particles at most once per emitInterval, only while the mouse moves and
            // no dirt is being removed.
            if (emitTimer > emitInterval && !cleaning)
            {
                emitTimer = 0f;
                ParticleSystem.EmitParams particleEmitParams = new ParticleSystem.EmitParams();
                particleEmitParams.velocity = Vector3.zero;
                particle.Emit(count);
            }
        }
    }

    public override void OnExit()
    {
        base.OnExit();
        if (!EventSystem.current.IsPointerOverGameObject())
        {
            morpher?.PlayWobble();
        }

        EventManager<float>.StopListening(EventName.OnRemoveDirtPixels, OnGetRemovedDirts);

        // Clears the move flag so the next visit does not start out emitting.
        mouseMove = false;
    }

    protected override void OnPainting(RaycastHit hitInfo)
    {
        base.OnPainting(hitInfo);
    }

    private void SetCursorPosition(Vector3 pos)
    {
        morphCursor.position = pos;
        // Recording the tool position here makes dir in LerpCursorPosition the movement since the
        // previous update.
        lastToolPos = toolPos;
    }

    private bool cleaning = false;
    private void OnGetRemovedDirts(float dirt)
    {
        if (dirt == 0)
            cleaning = false;
        else
            cleaning = true;
    }

    private Vector3 lastToolPos;
    private Vector3 toolPos => Parent.ToolVisualTrn.position;
    private void LerpCursorPosition()
    {

        Vector3 dir = lastToolPos - toolPos;

        // The target lies ahead of the tool: moving 0.1 right in one frame with distanceMultiplier
        // 3 puts it 0.3 right of the tool, and the cursor closes 15% of the gap per frame at the
        // default followSpeed.
        Vector3 targetPos = toolPos + (-dir * distanceMultiplier);
        Vector3 updatePos = Vector3.Lerp(morphCursor.position, targetPos, followSpeed);
        SetCursorPosition(updatePos);
        
    }

    private void OnDestroy()
    {
        EventManager<float>.StopListening(EventName.OnRemoveDirtPixels, OnGetRemovedDirts);
    }
}
