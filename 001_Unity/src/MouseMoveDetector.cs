/*
 * Samples the mouse position from InputManager every checkInterval seconds in Update, comparing x
 * and y with the previous sample at a 0.01 threshold. OnMouseMoveStart fires when movement begins
 * and OnMouseMoveEnd fires when it stops, each only on the transition.
 */
using System;
using UnityEngine;

public class MouseMoveDetector : MonoBehaviour
{
    private Vector3 prevPosition;

    private float checkInterval = 0.1f;
    private float timer;
    
    private bool moving;
    
    public Action OnMouseMoveStart { get; set; }
    public Action OnMouseMoveEnd { get; set; }

    public bool IsMouseMove => moving;
    
    private void Start()
    {
        prevPosition = MonoSingleton<InputManager>.Instance.MousePosition;
    }

    private void Update()
    {
        if (timer > checkInterval)
        {
            // The cast to Vector2 drops z, so only movement in x and y counts.
            var curPosition = (Vector2)MonoSingleton<InputManager>.Instance.MousePosition;

            var moveVec = Vector3.Distance(prevPosition, curPosition);
                
            if (!moving && moveVec > 0.01f)
            {
                moving = true;
                OnMouseMoveStart?.Invoke();
            }
            else if (moving && moveVec < 0.01f)
            {
                moving = false;
                OnMouseMoveEnd?.Invoke();
            }

            prevPosition = curPosition;
            
            // Subtracting the interval keeps the overshoot, so the sampling rate stays close to
            // checkInterval over time.
            timer -= checkInterval;
        }
        else
        {
            timer += Time.deltaTime;
        }
    }

    public bool IsMoving()
    {
        // Returns true only when the current mouse position matches the last sample exactly.
        return (prevPosition - MonoSingleton<InputManager>.Instance.MousePosition).sqrMagnitude <= 0.0f;
    }

    public void SetCheckInterval(float interval)
    {
        checkInterval = interval;
    }
}
