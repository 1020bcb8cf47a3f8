/*
 * Makes an object clickable and toggles it between opened and closed. Hover is tracked through
 * MouseEnter, MouseOverlap and MouseExit, which are called from outside this class, and Update
 * turns a click made while hovering into Trigger. Open and Close call every IAntiquePart found
 * under the object at Start and fire the serialized events. A toggle runs only when every
 * IAntiquePartCondition under the object allows it, unless it is forced. A pointer over UI blocks
 * hover and clicks until SetCanTriggerOnUI(true) is called or the game-clear event arrives, which
 * also closes the part when autoOff is set.
 */
using UnityEngine;
using UnityEngine.Events;
using Febucci.UI;
using UnityEngine.InputSystem;
using UnityEngine.EventSystems;
using UnityEngine.UI;

public class AntiquePart : MonoBehaviour
{
    IAntiquePart[] partFunctions;
    IAntiquePartCondition[] partConditions;
    bool triggered;
    public bool Triggered {
        get {
            return triggered;
        }
    }
    string message = "";

    public string Message {
        get {
            return message;
        }
    }


    [SerializeField] bool cursorAuto = true;
    [SerializeField] bool autoOff = true;


    [SerializeField] UnityEvent onMouseEnter;
    [SerializeField] UnityEvent onMouseExit;
    [SerializeField] UnityEvent onTriggerOn;
    [SerializeField] UnityEvent onTriggerOff;

    public UnityEvent OnMouseEnterAction {
        get {
            return onMouseEnter;
        }
    }

    public UnityEvent OnMouseExitAction {
        get {
            return onMouseExit;
        }
    }

    bool mouseHovering;
    bool canTriggerOnUI;

    InputAction clickedAction;
    private void Start()
    {


        // Both arrays are gathered once at Start, so parts or conditions added under this object
        // later are not seen. GetComponentsInChildren also returns components on this GameObject
        // itself.
        partFunctions = GetComponentsInChildren<IAntiquePart>();
        partConditions = GetComponentsInChildren<IAntiquePartCondition>();
        // Registered here and removed in OnDestroy, so each listener is added once and taken off
        // once.
        EventManager.StartListening(EventName.OnGameClear, OnGameEnd);

        // Update polls this action every frame, so it is enabled here before any click can
        // register.
        clickedAction = InputManager.Instance.GetInputAction(KeyActionType.Clicked);
        clickedAction.Enable();
    }

    void Update()
    {
        // A click counts only while hovering, and hovering starts only when the conditions passed
        // at that moment. Trigger checks the conditions again at the time of the click.
        if (mouseHovering && clickedAction.WasPressedThisFrame())
        {
            if (!canTriggerOnUI && EventSystem.current.IsPointerOverGameObject())
            {
                //part UI에 마우스가 위치해있을 때 false;
                return;
            }
            Trigger();
        }
    }

    public void MouseEnter()
    {
        if (!canTriggerOnUI && EventSystem.current.IsPointerOverGameObject())
        {
            //part UI에 마우스가 위치해있을 때 false;
            return;
        }

        // The hovering flag keeps the Grab cursor balanced: it is added once per hover here and
        // removed once in MouseExit.
        if (!mouseHovering && CanTrigger())
        {
            mouseHovering = true;
            onMouseEnter?.Invoke();

            if (cursorAuto)
            {
                CursorController.Instance.AddCurrentCursor(CursorType.Grab);
            }
        }
    }

    /// <summary>
    /// Can be called every frame while the pointer stays on the object. It starts hovering once the
    /// conditions hold and ends hovering as soon as they stop holding.
    /// </summary>
    public void MouseOverlap()
    {
        if (!canTriggerOnUI && EventSystem.current.IsPointerOverGameObject())
        {
            //part UI에 마우스가 위치해있을 때 false;
            return;
        }
        
        if (!mouseHovering && CanTrigger())
        {
            mouseHovering = true;
            onMouseEnter?.Invoke();
            if (cursorAuto)
            {
                CursorController.Instance.AddCurrentCursor(CursorType.Grab);

            }
        }
        else if(mouseHovering && !CanTrigger())
        {
            // The conditions turned false during a hover, so the hover ends exactly like a real
            // exit: onMouseExit fires and the Grab cursor is removed.
            MouseExit();
        }
    }
    public void MouseExit()
    {
        if (mouseHovering)
        {
            mouseHovering = false;
            onMouseExit?.Invoke();
            if (cursorAuto)
            {
                CursorController.Instance.RemoveCurrentCursor(CursorType.Grab);
            }
        }
    }

    /// <summary>
    /// If true, Can trigger on facility UI
    /// </summary>
    /// <param name="canTrigger"></param>
    public void SetCanTriggerOnUI(bool canTrigger)
    {
        this.canTriggerOnUI = canTrigger;
    }


    public void Trigger(bool force = false)
    {
        // force skips only the condition check; the open/close toggle below still runs.
        if (!force && !CanTrigger())
        {
            //만족하는 튜토리얼이 없을 때
            return;
        }

        // Toggles the state. When triggered is true the part closes. When it is false the part
        // opens and the interaction events are broadcast.
        if (triggered)
        {
            Close();
        }
        else
        {
            Open();

            // The interaction events fire only when the part opens. The untyped event carries no
            // data, and the typed one passes this part to its listeners.
            EventManager.TriggerEvent(EventName.OnTriggerInteraction);
            EventManager<AntiquePart>.TriggerEvent(EventName.OnTriggerInteraction, this);

        }
    }

    public void Open()
    {
        if (partFunctions != null)
        {
            foreach (var interatableObj in partFunctions)
            {
                interatableObj.On();
            }
        }
        onTriggerOn?.Invoke();
        // triggered becomes true only after the onTriggerOn listeners have run, so those listeners
        // still read Triggered as false.
        triggered = true;
        
    }
    public void Close()
    {
        if (partFunctions != null)
        {
            foreach (var interatableObj in partFunctions)
            {
                interatableObj.Off();
            }
        }

        // Cleared before onTriggerOff runs, so its listeners read Triggered as false.
        triggered = false;
        onTriggerOff?.Invoke();
    }

    private void OnGameEnd()
    {
        if (autoOff)
        {
            if (triggered)
            {
                Close();
            }
            triggered = false;
        }
        // Set regardless of autoOff, so after game clear a click over UI can still toggle the
        // part.
        canTriggerOnUI = true;
    }
    /// <summary>
    /// Returns true when the array is null or empty. Otherwise it stops at the first condition that
    /// refuses; with two conditions where the second returns false, the result is false.
    /// </summary>
    bool CanTrigger()
    {
        if (partConditions == null)
        {
            return true;
        }
        foreach (var condition in partConditions)
        {
            if (!condition.CanTrigger())
            {
                //만족하는 튜토리얼이 없을 때
                return false;
            }
        }
        return true;
    }

    public void SetMessage(string m)
    {
        message = m;
    }

    /// <summary>
    /// Removes the game-clear listener added in Start, so the event does not call back into a
    /// destroyed object.
    /// </summary>
    private void OnDestroy()
    {
        EventManager.StopListening(EventName.OnGameClear, OnGameEnd);
    }
}
