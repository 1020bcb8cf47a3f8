/*
 * Turns a tool angle in steps of rotationValue while either rotate-tool input is held and
 * broadcasts the result, wrapped to 0–360 degrees, through OnToolRotated. The last key pressed
 * sets the direction, so holding both keys follows that one.
 */
using UnityEngine;

public class RotateTool : MonoBehaviour
{
    [SerializeField]
    private float rotationValue = 30;
    [SerializeField]
    private float rotationDelay = 0.7f;

    private float timer = 0;
    private float curAngle = 0;
    /// <summary>
    /// 0 means none, 1 anticlockwise and 2 clockwise; it is set on press, so only that key's Hold
    /// states rotate.
    /// </summary>
    private int dirState = 0;

    private void Awake()
    {
        InputManager.Instance.StartListen(KeyActionType.RotateTool_Anticlockwise, GetInputLeftAngle);
        InputManager.Instance.StartListen(KeyActionType.RotateTool_Clockwise, GetInputRightAngle);
    }

    private void GetInputLeftAngle(InputState state)
    {
        if (state == InputState.Down || state == InputState.Hold)
        {
            if (state == InputState.Down)
                dirState = 1;
            if (dirState == 1)
                GetChangeAngleInput(state, -rotationValue);
        }
    }

    private void GetInputRightAngle(InputState state)
    {
        if (state == InputState.Down || state == InputState.Hold)
        {
            if (state == InputState.Down)
                dirState = 2;
            if (dirState == 2)
                GetChangeAngleInput(state, rotationValue);
        }
    }

    private void GetChangeAngleInput(InputState state, float rotationValue)
    {
        if (state == InputState.Down)
        {
            // The timer starts full, so the first Hold frame rotates at once, and later steps
            // follow every rotationDelay seconds: at 0.7 s, a 1.5 s hold gives steps at about 0,
            // 0.7 and 1.4 s.
            timer = rotationDelay;
        }
        if (state == InputState.Hold)
        {
            timer += Time.deltaTime;

            if (timer >= rotationDelay)
            {
                Rotate(rotationValue);
                timer = 0;
            }
        }
    }

    private void Rotate(float addedAngle)
    {
        curAngle += addedAngle;

        // 0 − 30 becomes 330, and 330 + 30 = 360 becomes 0 after the modulo.
        if (curAngle < 0)
            curAngle += 360;
        curAngle %= 360;
        
        EventManager<float>.TriggerEvent(EventName.OnToolRotated, curAngle);
    }
    
    private void OnDestroy()
    {
        InputManager.Instance?.StopListen(KeyActionType.RotateTool_Anticlockwise, GetInputLeftAngle);
        InputManager.Instance?.StopListen(KeyActionType.RotateTool_Clockwise, GetInputRightAngle);
    }
}
