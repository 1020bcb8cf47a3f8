/*
 * Drives a vacuum tank shader through _FillAmount and _BottomEmpty, with 0.19 as the empty
 * baseline. While painting is active, each dirt-removal event raises fillTarget. Fill eases the
 * shown level toward that target, and Empty drains the tank by easing both properties toward 1.
 * ResetFill restores the baseline; OnDestroy removes the listener even if OnPaintExit never ran.
 */
using UnityEngine;

public class VacuumFill : MonoBehaviour
{
    [SerializeField] private Renderer vacuumFill;
    [SerializeField] private float vacuumFillSpeed = 1f;
    
    float curFillAmount = 0.19f;
    private float bottomEmptyAmount;
    private float fillTarget;

    public float CurFillAmount => curFillAmount;

    private void Start()
    {
        this.curFillAmount = 0.19f;
    }

    public void OnPaintEnter()
    {
        EventManager<float>.StartListening(EventName.OnRemoveDirtPixels,OnRemoveDirtPixels);
        ResetFill();
    }

    public void OnPaintExit()
    {
        EventManager<float>.StopListening(EventName.OnRemoveDirtPixels, OnRemoveDirtPixels);
    }

    private void OnRemoveDirtPixels(float value)
    {
        // An event value of 200 at speed 1 raises the target by 0.2, capped at 1.
        this.fillTarget += value * 0.001f * vacuumFillSpeed;
        this.fillTarget = Mathf.Clamp01(this.fillTarget);
    }

    public void ResetFill()
    {
        fillTarget = 0;
        this.curFillAmount = 0.19f;
        this.bottomEmptyAmount = 0;
        vacuumFill.material.SetFloat("_FillAmount", 0.19f);
        vacuumFill.material.SetFloat("_BottomEmpty", 0);
    }

    public void Fill()
    {
        // At 60 fps the factor is about 0.083, so going from 0.19 toward 0.5 the first call gives
        // about 0.216.
        this.curFillAmount = Mathf.Lerp(curFillAmount, fillTarget, Time.deltaTime * 5f);
        
        // Values of 0.99 and above are kept in curFillAmount but not written to the material.
        if (this.curFillAmount < 0.99f)
        {
            vacuumFill.material.SetFloat("_FillAmount", this.curFillAmount);
        }
    }

    public void Empty()
    {
        // Right after a reset the level is 0.19, so Empty does nothing until Fill has raised it
        // above 0.2.
        if (curFillAmount <= 0.2f)
        {
            return;
        }
        
        this.curFillAmount = Mathf.Lerp(curFillAmount, 1f, Time.deltaTime * 5f);
        this.bottomEmptyAmount = Mathf.Lerp(bottomEmptyAmount, 1f, Time.deltaTime * 5f);
        curFillAmount = Mathf.Clamp01(curFillAmount);
        bottomEmptyAmount = Mathf.Clamp01(bottomEmptyAmount);
        vacuumFill.material.SetFloat("_FillAmount", curFillAmount);
        vacuumFill.material.SetFloat("_BottomEmpty", bottomEmptyAmount);
    }

    private void OnDestroy()
    {
        EventManager<float>.StopListening(EventName.OnRemoveDirtPixels, OnRemoveDirtPixels);
    }
}
