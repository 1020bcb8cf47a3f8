/*
 * Cotton swab scrub state that paints through random rays around the hit rather than at the hit,
 * and tints the swab as removed dirt builds up. Dirt-removal events add up pixels, and the active
 * side's alpha rises with the total. Passing maxDirtPixel flips the swab to its back; the next
 * pass flips it to the front and clears both sides.
 */
using System;
using Antique.Utils.Extensions;
using DG.Tweening;
using UnityEngine;
using UnityEngine.Rendering;
using Random = UnityEngine.Random;

public class CottonSwabScrubState : BaseFillState
{
    [Header("Flip")]
    [SerializeField] private float maxDirtPixel = 200f;
    [Header("Brush Property")]
    [SerializeField] private float rayOffset;
    [SerializeField, Range(0f, 360f)] private int brushRayCount;
    [SerializeField, Range(0f, 1f)] private float brushRayMaxDistance;
    [SerializeField] private LayerMask antiqueLayer;
    
    private float curDirtPixelCount;
    private bool flipped = false;
    
    [Header("Cotton Swab Dirt")]
    [SerializeField] private MeshRenderer frontDirt;
    [SerializeField] private MeshRenderer backDirt;
    [SerializeField] private MeshRenderer[] rigidDirts;

    private Color dirtColor;
    protected override void OnChildStart()
    {
        // With paintable off, the base class skips its own paint call, leaving painting to
        // OnPainting.
        paintable = false;
        fillType = FillType.Scrub;
        dirtColor = GameManager.Instance.SelectedAntique.dustColor.colorMin;
        ResetDirt();

        foreach (MeshRenderer rigid in rigidDirts)
        {
            rigid.material.SetColor("_Color", dirtColor);
        }
    }

    protected override void OnChildEnter()
    {
        base.OnChildEnter();
        EventManager<float>.StartListening(EventName.OnRemoveDirtPixels, OnRemoveDirt);
    }

    protected override void OnPainting(RaycastHit hitInfo)
    {
        Vector3 direction = cam.transform.position - hitInfo.point;
        // Rays start rayOffset back toward the camera from the hit, so they can reach the surface
        // around the contact point.
        Vector3 origin = hitInfo.point + direction.normalized * rayOffset;
        for (int i = 0; i < brushRayCount; i++)
        {
            Vector3 sphere = Random.onUnitSphere;
            // Each of brushRayCount rays takes a random direction and paints wherever it hits the
            // antique layer within brushRayMaxDistance.
            if (Physics.Raycast(new Ray(origin, sphere), out RaycastHit hit, brushRayMaxDistance, antiqueLayer))
            {
                Paint.PaintOnMouseHit(hit, brushRayMaxDistance);
            }
        }
    }

    protected override void OnChildExit()
    {
        base.OnChildExit();
        EventManager<float>.StopListening(EventName.OnRemoveDirtPixels, OnRemoveDirt);
        Parent.UndoCursorFollow();
    }

    private void OnRemoveDirt(float pixel)
    {
        curDirtPixelCount += pixel;

        Color paintedColor = dirtColor;
        // Alpha is the fraction of the limit: 100 pixels of 200 gives 0.5, clamped at 1.
        paintedColor.a = curDirtPixelCount / maxDirtPixel;
        paintedColor.a = Mathf.Clamp01(paintedColor.a);

        if (!flipped)
            frontDirt.material.SetColor("_Color", paintedColor);
        else
            backDirt.material.SetColor("_Color", paintedColor);
        
        // On passing the limit the swab switches side through a state change, and the count
        // restarts at zero.
        if (curDirtPixelCount > maxDirtPixel)
        {
            if (!flipped)
            {
                flipped = true;
                Parent.FSM.ChangeState(ToolStateName.ScrubFrontToBack);
            }
            else
            {
                flipped = false;
                Parent.FSM.ChangeState(ToolStateName.ScrubBackToFront);
                // Both sides are cleared only on the return to the front, so the front tint stays
                // while the back fills.
                ResetDirt();
            }

            curDirtPixelCount = 0f;
        }
    }

    private void ResetDirt()
    {
        Color resetColor = dirtColor;
        resetColor.a = 0f;
        frontDirt.material.SetColor("_Color", resetColor);
        backDirt.material.SetColor("_Color", resetColor);
    }

    private void OnDestroy()
    {
        EventManager<float>.StopListening(EventName.OnRemoveDirtPixels, OnRemoveDirt);
    }
}
