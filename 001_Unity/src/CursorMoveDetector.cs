/*
 * Samples the position of the first MovableTool found every checkInterval seconds in LateUpdate.
 * It compares the x and y of each sample with the previous one, using a 0.01 distance threshold.
 * OnCursorMoveStart fires when movement begins and OnCursorMoveEnd fires when it stops, each on
 * the transition only. ResetDetect clears the moving state and makes the next sample a new
 * baseline without firing either callback.
 */
using System;
using UnityEngine;

public class CursorMoveDetector : MonoBehaviour
{
    private Vector3 prevPosition;

    private float checkInterval = 0.1f;
    private float timer;
    
    private bool moving;
    
    public Action OnCursorMoveStart { get; set; }
    public Action OnCursorMoveEnd { get; set; }

    private bool reset;

    private Transform cursorTransform;

    public bool IsCursorMove => moving;
    
    private void Start()
    {
        cursorTransform = FindObjectOfType<MovableTool>().transform;
        prevPosition = cursorTransform.position;
    }

    private void LateUpdate()
    {
        if (timer > checkInterval)
        {
            // The cast to Vector2 drops z, so only movement in x and y counts once the first
            // sample replaces the Start position.
            var curPosition = (Vector2)cursorTransform.position;

            var moveVec = Vector3.Distance(prevPosition, curPosition);

            // A reset sample only rebases the position and timer, so a jump caused by the reset is
            // not reported as movement.
            if (reset)
            {
                prevPosition = curPosition;
                reset = false;
                timer = 0;
                return;
            }
                
            if (!moving && moveVec > 0.01f)
            {
                moving = true;
                OnCursorMoveStart?.Invoke();
            }
            else if (moving && moveVec < 0.01f)
            {
                moving = false;
                OnCursorMoveEnd?.Invoke();
            }

            prevPosition = curPosition;
            
            // Subtracting the interval keeps the overshoot, so over time the sampling rate stays
            // close to checkInterval.
            timer -= checkInterval;
        }
        else
        {
            timer += Time.deltaTime;
        }
    }

    public void ResetDetect()
    {
        moving = false;
        reset = true;
        // The timer equals the interval but is not above it, so one frame still adds deltaTime
        // before the rebasing sample runs.
        timer = checkInterval;
    }

    public bool IsMoving()
    {
        // Returns true only when the tool's position, including z, matches the last sample
        // exactly.
        return (prevPosition - cursorTransform.position).sqrMagnitude <= 0.0f;
    }

    public void SetCheckInterval(float interval)
    {
        checkInterval = interval;
    }
}
