/*
 * Handles presses on the zoom knob object. A press over it with the cap on plays a fail animation,
 * event and sound; otherwise it marks the knob as held. The hold ends on release or once the lens
 * reports Reached, which also stops the lens, and while not held the handle eases back to its rest
 * rotation. Camera view changes from OnChangeState switch the outline and the grab cursor, and
 * both are hidden in the Forward view.
 */
using UnityEngine;
using UnityEngine.Events;

public class PartZoomKnob : MonoBehaviour
{
    [SerializeField]
    private Transform handle;
    [SerializeField]
    private CameraLens cameraLens;
    private bool mouseEnter = false;
    private bool clicked = false;

    private UnityEngine.InputSystem.InputAction clickedAction = null;
    [SerializeField]
    private float inPlaceSpeed = 10f;

    [SerializeField]
    private MeshRenderer outline = null;
    [SerializeField]
    private PartCameraCap cap = null;
    [SerializeField]
    private Animation failAnimation;
    [SerializeField]
    private POP.Sound.AudioEvent failAE;
    [SerializeField]
    private UnityEvent onFail = null;

    private readonly string FAIL_NAME = "Anim_Antique_Camera_ZoomButton_Fail";
    private bool grabCursorEnabled = false;
    private void Start()
    {
        this.clickedAction = InputManager.Instance.GetInputAction(KeyActionType.Clicked);
    }

    private void Update()
    {
        if (this.clickedAction.WasPressedThisFrame() && this.mouseEnter)
        {
            if (this.cap.IsTriggered)
            {
                this.failAnimation.Play(this.FAIL_NAME);
                this.onFail?.Invoke();
                AudioManager.Instance.Play(this.failAE);
            }
            else
            {
                this.clicked = true;
            }
        }
        else if (this.clicked && this.clickedAction.WasReleasedThisFrame())
        {
            this.clicked = false;
        }

        // Ending the hold here lets the handle spring back even while the button stays down.
        if (this.clicked && this.cameraLens.Reached)
        {
            this.clicked = false;
            this.cameraLens.SetMoving(false);
        }

        if (!this.clicked)
        {
            // The lerp factor scales with frame time, so with speed 10 at 60 fps each frame covers
            // about a sixth of the remaining rotation.
            this.handle.localRotation = Quaternion.Lerp(this.handle.localRotation, Quaternion.identity, Time.deltaTime * this.inPlaceSpeed);
        }
    }
    private CheckPartDirection.CameraInteractionState curState;

    /// <summary>
    /// Switching to Forward while hovered removes the cursor, and leaving Forward while hovered
    /// adds it again.
    /// </summary>
    public void OnChangeState(CheckPartDirection.CameraInteractionState state)
    {
        this.curState = state;
        if (state == CheckPartDirection.CameraInteractionState.Forward)
        {
            this.outline.enabled = false;
            if (this.mouseEnter)
            {
                this.RemoveGrabCursor();
            }
        }
        else
        {
            this.outline.enabled = true;
            if (this.mouseEnter)
            {
                this.AddGrabCursor();
            }
        }
    }
    #region Event

    public void OnMouseEnterObject()
    {
        this.mouseEnter = true;        
        this.AddGrabCursor();
    }

    public void OnMouseExitObject()
    {
        this.RemoveGrabCursor();
        this.mouseEnter = false;
    }

    /// <summary>
    /// The flag makes sure the cursor is pushed at most once and popped only if it was pushed,
    /// which keeps the controller's add and remove calls paired; Grab is never added in the Forward
    /// view.
    /// </summary>
    private void AddGrabCursor()
    {
        if (this.curState != CheckPartDirection.CameraInteractionState.Forward)
        {
            if (this.grabCursorEnabled == false)
            {
                this.grabCursorEnabled = true;
                CursorController.Instance.AddCurrentCursor(CursorType.Grab);
            }
        }
    }
    private void RemoveGrabCursor()
    {
        if (this.grabCursorEnabled == true)
        {
            this.grabCursorEnabled = false;
            CursorController.Instance.RemoveCurrentCursor(CursorType.Grab);
        }
    }
    #endregion

}
