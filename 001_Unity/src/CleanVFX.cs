/*
 * Spawns a particle system under the brush cursor for the selected tool and emits bursts sized by
 * how many dirt pixels were just removed. Start subscribes to dirt-removal counts, tool selection
 * and tool-use events. InstantiateParticle swaps the particle system when a different tool
 * arrives, and each removal report stores the amount and emits at once. FixedUpdate keeps the
 * system facing away from the brush motion and re-emits a shrinking amount while dirt keeps
 * changing. Finishing a tool use starts a short timer that zeroes the emission rate.
 */
using System.Collections;
using System.Collections.Generic;
using UnityEngine;

public class CleanVFX : MonoBehaviour
{
    [SerializeField] private float cleaningParticleRatio = 1f;
    [Header("VFX")]
    [SerializeField] private ParticleSystem curParticle;
    ParticleSystem.MinMaxGradient dustColor;
    [SerializeField] private BrushCursor brushCursor;

    /// <summary>
    /// Seconds since the last removal report; only GetRemovedDirtPixelCount resets it, so once past
    /// the interval FixedUpdate emits on every step until the next report.
    /// </summary>
    float emitTimer;

    /// <summary>
    /// True while the latest report was at least one pixel; gates re-emission in FixedUpdate.
    /// </summary>
    bool dirtChanged;

    /// <summary>
    /// Last removal count, shrunk by lerpValue on each re-emission.
    /// </summary>
    float amount;
    private ToolBase prevTool;

    Vector3 lastBrushPos;
    Vector3 lastBrushVelocity;

    Coroutine vfxTimer;

    private BrushData brushData;

    private const float VFX_EMIT_INTERVAL = 0.05f;
    [SerializeField] private bool updateVFX;

    [SerializeField] private float lerpValue = 0.5f;

    private void Start()
    {
        EventManager<float>.StartListening(EventName.OnRemoveDirtPixels, GetRemovedDirtPixelCount);
        if (GameManager.Instance.SelectedAntique)
        {
            dustColor = GameManager.Instance.SelectedAntique.dustColor;
        }
        EventManager<ToolBase>.StartListening(EventName.OnToolSelected, InstantiateParticle);
        EventManager.StartListening(EventName.OnToolUseStart, OnStartToolUse);
        EventManager.StartListening(EventName.OnToolUseFinish, OnFinishToolUse);
    }

    private void FixedUpdate()
    {
        UpdateVFX();
        if (dirtChanged && curParticle != null)
        {
            emitTimer += Time.fixedDeltaTime;
            if (updateVFX && emitTimer >= VFX_EMIT_INTERVAL)
            {
                // With lerpValue 0.5, 40 pixels becomes 20, then 10, 5 and so on, until
                // EmitCleanVFX floors it to zero particles.
                amount = Mathf.Lerp(0, amount, lerpValue);
                EmitCleanVFX(amount);
            }
        }
    }

    public void UpdateVFX()
    {
        if (curParticle == null)
        {
            return;
        }
        Transform vfxTransform = curParticle.transform;

        var curShape = curParticle.shape;
        // Half the brush size as radius, so the emitter spans the brush width.
        curShape.radius = brushData.brushSize * 0.5f;

        // Displacement since the previous fixed step; the system follows the cursor, so this is
        // the brush motion.
        Vector3 moveVector = (vfxTransform.position - lastBrushPos);
        
        // A stationary brush gives a zero vector, which LookRotation cannot use, so the previous
        // rotation is kept.
        if (moveVector.normalized.sqrMagnitude != 0)
        {
            vfxTransform.rotation = Quaternion.LookRotation(-moveVector.normalized, brushCursor.transform.up);
        }

        // Stored per step, not divided by time; EmitCleanVFX scales it into particle velocity.
        lastBrushVelocity = moveVector;

        lastBrushPos = curParticle.transform.position;
    }

    private void InstantiateParticle(ToolBase tool)
    {
        // Brush data is refreshed even when the same tool is selected again, before the early
        // return.
        brushData = tool.ToolData.brushData;
        if(prevTool == tool)
            return;

        if (curParticle != null)
        {
            // Destruction is delayed 3 s, so particles already emitted stay visible until then.
            Destroy(curParticle.gameObject, 3f);
            curParticle = null;
        }

        if(tool.BrushData.brushParticle == null)
        {
            curParticle = null;
            prevTool = tool;
            return;
        }

        // Parented to the cursor input transform at local zero so it moves with the cursor.
        curParticle = Instantiate(tool.BrushData.brushParticle, brushCursor.InputCursorTrn);
        curParticle.transform.localPosition = Vector3.zero;

        // Replaces the start color with the antique's dust color read in Start; if no antique was
        // selected, dustColor keeps its default.
        if (tool.ToolData.overrideParticleColor)
        {
            var main = curParticle.main;
            main.startColor = dustColor;
        }
        prevTool = tool;
    }

    void GetRemovedDirtPixelCount(float pixels)
    {
        if (curParticle != null)
        {
            amount = pixels;
            emitTimer = 0;
            if(pixels >= 1)
            {
                dirtChanged = true;

                EmitCleanVFX(amount);
            }
            else
            {
                dirtChanged = false;
            }
        }
    }

    /// <summary>
    /// Clears vfxTimer before checking the particle, so OnFinishToolUse sees no pending timer
    /// afterwards.
    /// </summary>
    private IEnumerator RunVFXTimer(float time)
    {
        yield return new WaitForSeconds(time);
        vfxTimer = null;

        if (curParticle == null)
        {
            yield break;
        }

        var emission = curParticle.emission;
        emission.rateOverTime = new ParticleSystem.MinMaxCurve(0f);
    }

    private void EmitCleanVFX(float amount)
    {
        ParticleSystem.EmitParams emitParams = new ParticleSystem.EmitParams();
        emitParams.velocity = lastBrushVelocity * brushData.particleSpeedMultiplier;

        // With particlePerPixel 0.5, amount 10 and ratio 1 this gives 5 particles; amount 1 gives
        // 0 and nothing is emitted.
        int particleAmount = Mathf.FloorToInt(brushData.particlePerPixel * amount * cleaningParticleRatio);

        if(particleAmount == 0)
        {
            return;
        }

        curParticle.Emit(emitParams, particleAmount);
    }

    private void OnStartToolUse()
    {

    }

    private void OnFinishToolUse()
    {
        if (curParticle != null)
        {
            if (vfxTimer != null)
            {
                // Restarting keeps at most one pending timer, so the 0.1 s delay counts from the
                // latest finish.
                StopCoroutine(vfxTimer);
            }
            vfxTimer = StartCoroutine(RunVFXTimer(0.1f));
        }
    }

    private void OnDestroy()
    {
        EventManager<float>.StopListening(EventName.OnRemoveDirtPixels, GetRemovedDirtPixelCount);
        EventManager<ToolBase>.StopListening(EventName.OnToolSelected, InstantiateParticle);
        EventManager.StopListening(EventName.OnToolUseStart, OnStartToolUse);
        EventManager.StopListening(EventName.OnToolUseFinish, OnFinishToolUse);
    }
}
