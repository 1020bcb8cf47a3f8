/*
 * Shows or hides a gamepad-only button by polling Gamepad.current. Start sets the first state.
 * Update switches state only when a gamepad connects or disconnects, and each switch fires the
 * matching UnityEvent and sets whether the image takes raycasts.
 */
using UnityEngine;
using UnityEngine.UI;
using UnityEngine.InputSystem;
using TMPro;
using UnityEngine.Events;

public class ControllerButton : MonoBehaviour
{
    private bool isGamePad = false;

    [SerializeField]
    private UnityEvent gamePadActive;
    [SerializeField]
    private UnityEvent gamePadInactive;

    [SerializeField]
    private Image buttonImage;

    void Start()
    {
        if (Gamepad.current == null)
        {
            GamePadInactive();

            return;
        }
        
        GamePadActive();
    }

    void Update()
    {     
        // isGamePad holds the last state, so the events fire once per transition and not every
        // frame.
        if (isGamePad)
        {
            if (Gamepad.current == null)
            {
                GamePadInactive();
            }
        }
        else
        {
            if (Gamepad.current != null)
            {
                GamePadActive();
            }
        }
    }

    private void GamePadInactive()
    {
        isGamePad = false;
        gamePadInactive?.Invoke();

        buttonImage.raycastTarget = false;
    }

    private void GamePadActive()
    {
        isGamePad = true;
        gamePadActive?.Invoke();

        buttonImage.raycastTarget = true;
    }
}
