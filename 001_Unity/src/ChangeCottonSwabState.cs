/*
 * Plays the swap of a used cotton swab as one tool state. On entry the swab mesh is hidden and a
 * physics copy is flung sideways. A fresh swab then tweens in from a spawn point to the pose
 * cached at startup, and control passes to the next state. A timed coroutine drives this sequence,
 * while input on the rotate action records whether the button is still held, which decides the
 * exit state. Listeners added in OnEnter are removed in OnExit, which also restores the swab pose
 * and hides the thrown copy.
 */
using DG.Tweening;
using System.Collections;
using System.Collections.Generic;
using UnityEngine;

public class ChangeCottonSwabState : ToolState
{
    [SerializeField]
    private float bounceOffForce = 10;
    [SerializeField]
    private float changeDuration = 2;

    [SerializeField]
    private Rigidbody bounceOffObject;
    [SerializeField]
    private Transform visualModel;
    [SerializeField]
    private Transform spawnPoint;

    /// <summary>
    /// Local pose of the visual model, cached once in OnAwake; ChangeCottonSwab tweens back to it
    /// and OnExit snaps back to it.
    /// </summary>
    private Vector3 firstLocalPos;
    private Quaternion firstLocalRotation;

    public override void OnAwake()
    {
        base.OnAwake();
        bounceOffObject.gameObject.SetActive(false);

        visualModel.gameObject.SetActive(true);
        firstLocalPos = visualModel.localPosition;
        firstLocalRotation = visualModel.localRotation;
    }

    public override void OnEnter()
    {
        base.OnEnter();
        CleanManager cleanManager = MonoSingleton<CleanManager>.Instance;
        cleanManager.OnMouseOverlappedObject += UpdateToolPosition;
        EventManager<ToolBase>.StartListening(EventName.OnToolSelected, OnToolChanged);

        bounceOffObject.gameObject.SetActive(false);
        // Reparenting under the visual model at zero local pose makes each throw start from where
        // the swab currently is, since BounceOff detaches it again.
        bounceOffObject.transform.SetParent(visualModel);
        bounceOffObject.transform.localPosition = Vector3.zero;
        bounceOffObject.transform.localRotation = Quaternion.identity;

        Parent.SetCursorFollow();
        Parent.ToolVisualTrn.localPosition = Vector3.zero;
        Parent.SetToolScale();

        // Stopping first keeps a sequence from an earlier entry from running alongside the new
        // one.
        StopAllCoroutines();
        StartCoroutine(ChangeCoroutine());

        MonoSingleton<InputManager>.Instance.StartListen(KeyActionType.Rotate, ListenInput);
    }

    /// <summary>
    /// With the default changeDuration of 2, the swab is thrown at 0 s, the new one appears at 1 s,
    /// and FinishState runs at 1 + 2.2 = 3.2 s, so the state changes only after the 2 s tweens have
    /// ended.
    /// </summary>
    IEnumerator ChangeCoroutine()
    {
        BounceOff();
        //cotton swab use momentum
        yield return new WaitForSeconds(1);
        //return cotton swab
        ChangeCottonSwab();
        yield return new WaitForSeconds(changeDuration * 1.1f);
        FinishState();
        yield return new WaitForSeconds(3);
        bounceOffObject.gameObject.SetActive(false);
    }

    void BounceOff()
    {
        // Velocity is cleared before activation so motion left from a previous throw does not add
        // to the new impulse.
        bounceOffObject.velocity = Vector3.zero;

        bounceOffObject.gameObject.SetActive(true);
        visualModel.gameObject.SetActive(false);
        bounceOffObject.transform.SetParent(null);

        // Random.Range with integers excludes the upper bound, so this picks 0 or 1 with even
        // odds, throwing toward the camera's right or left.
        var randomDirection = UnityEngine.Random.Range(0 , 2) == 1 ? Camera.main.transform.right : -Camera.main.transform.right;
        bounceOffObject.AddForce(randomDirection.normalized * bounceOffForce, ForceMode.Impulse);
    }
    void ChangeCottonSwab()
    {
        visualModel.gameObject.SetActive(true);
        visualModel.position = spawnPoint.position;

        visualModel.DOLocalMove(firstLocalPos, changeDuration);
        visualModel.DOLocalRotateQuaternion(firstLocalRotation, changeDuration);
    }

    private bool mouseHold;
    /// <summary>
    /// Hold marks the button as held; any other state clears it, so FinishState sees only the
    /// latest report.
    /// </summary>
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


    /// <summary>
    /// A held button continues straight into LeftClick; otherwise EndUse decides the next state.
    /// </summary>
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

    void UpdateToolPosition(RaycastHit hitInfo)
    {
        Parent.Paint.UpdateLastPos(hitInfo);
    }
    void OnToolChanged(ToolBase tool)
    {
        // Selecting any other tool disables this one, even in the middle of the sequence.
        if (tool != Parent)
        {
            Parent.FSM.ChangeState((int)ToolStateType.Disable);
        }
    }
    public override void OnExit()
    {
        StopAllCoroutines();
        MonoSingleton<InputManager>.Instance.StopListen(KeyActionType.Rotate, ListenInput);

        CleanManager cleanManager = MonoSingleton<CleanManager>.Instance;
        cleanManager.OnMouseOverlappedObject -= UpdateToolPosition;
        EventManager<ToolBase>.StopListening(EventName.OnToolSelected, OnToolChanged);
        Parent.UndoCursorFollow();
        bounceOffObject.gameObject.SetActive(false);
        visualModel.gameObject.SetActive(true);
        visualModel.localPosition = firstLocalPos;
        visualModel.localRotation = firstLocalRotation;
        base.OnExit();
    }
    private void OnDestroy()
    {
        // The null-conditional skips the call when no InputManager instance exists.
        MonoSingleton<InputManager>.Instance?.StopListen(KeyActionType.Rotate, ListenInput);
    }
}
