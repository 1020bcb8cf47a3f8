/*
 * Plays the cotton swab rotation as a timed tool state. Entry makes the tool follow the cursor,
 * keeps the paint position updated from mouse overlap hits, and starts the rotate animation. Once
 * rotateDuration seconds pass, a still-held left button continues into LeftClick; otherwise EndUse
 * picks the next state. Exit removes the listeners, ends painting and resets the barnacle
 * detector's position and rotation.
 */
using DG.Tweening;
using UnityEngine;

public class RotateCottonSwabState : ToolState
{
    [SerializeField]
    private float rotateDuration = 1;
    [SerializeField]
    private Animation rotateAnimation;
    [SerializeField]
    private Transform rotatedObject;
    private bool mouseHold = false;
    private float timer;

    public override void OnEnter()
    {
        base.OnEnter();
        CleanManager cleanManager = MonoSingleton<CleanManager>.Instance;
        cleanManager.OnMouseOverlappedObject += UpdateToolPosition;

        MonoSingleton<InputManager>.Instance.StartListen(KeyCode.Mouse0, ListenInput);
        EventManager<ToolBase>.StartListening(EventName.OnToolSelected, OnToolChanged);

        Parent.SetCursorFollow();
        Parent.ToolVisualTrn.localPosition = Vector3.zero;
        Parent.SetToolScale();

        // Cleared on each entry so a hold reported during an earlier entry does not carry over.
        mouseHold = false;
        timer = 0;

        Rotate();
    }
    void Rotate()
    {
        rotateAnimation.Play();
    }
    public override void OnUpdate()
    {
        base.OnUpdate();
        timer += Time.deltaTime;
        // The timer is reset only in OnEnter, so once it passes rotateDuration, FinishState is
        // called on every update until the state changes.
        if (timer > rotateDuration)
        {
            FinishState();
        }
    }
    void ListenInput(InputState state)
    {
        switch (state)
        {
            case InputState.Hold:
                mouseHold = true;
                break;
            default:
                mouseHold = false;
                break;
        }
    }

    void FinishState()
    {
        if (mouseHold)
        {
            Parent.FSM.ChangeState((int)ToolStateType.LeftClick);
        }
        else
        {
            Parent.FSM.ChangeState((int)ToolStateType.EndUse);
        }
    }

    public override void OnExit()
    {
        base.OnExit();
        MonoSingleton<InputManager>.Instance.StopListen(KeyCode.Mouse0, ListenInput);

        CleanManager cleanManager = MonoSingleton<CleanManager>.Instance;
        cleanManager.OnMouseOverlappedObject -= UpdateToolPosition;
        EventManager<ToolBase>.StopListening(EventName.OnToolSelected, OnToolChanged);
        Parent.UndoCursorFollow();

        Parent.Paint.EndPaint();
        Parent.BarnacleDetector.SetFirstPosAndRot();
    }

    void OnToolChanged(ToolBase tool)
    {
        if (tool != Parent)
        {
            Parent.FSM.ChangeState((int)ToolStateType.Disable);
        }
    }

    void UpdateToolPosition(RaycastHit hitInfo)
    {
        Parent.Paint.UpdateLastPos(hitInfo);
    }
    private void OnDestroy()
    {
        // The null-conditional skips the call when no InputManager instance exists.
        MonoSingleton<InputManager>.Instance?.StopListen(KeyCode.Mouse0, ListenInput);
    }
}
