/*
 * Animates a typewriter key that is pressed by the tool under the mouse. While a tool is in use,
 * DetectMouse raycasts from the mouse; a hit on the upper side of this key presses it halfway.
 * Holding that contact longer than pushDelay presses the key fully. After the full-press clip has
 * played, the carriage moves, a sound chosen by the carriage position plays, and the arm lifts.
 * Leaving the key or ending tool use releases it, and the full release animation and sound play
 * only once a full press has completed. Tools in ignoreList skip detection and the press timer.
 */
using System.Collections;
using System.Collections.Generic;
using UnityEngine;
using UnityEngine.Events;
using UnityEngine.InputSystem;

public class KeyInteraction : MonoBehaviour
{
    [SerializeField] Transform target;

    [SerializeField] LayerMask layerMask;
    [SerializeField] LayerMask antiqueMask;
    [SerializeField] TypewriterCarriage carriage;

    /// <summary>
    /// touch is true while the key is pressed at least halfway.
    /// </summary>
    bool touch;
    /// <summary>
    /// push is true once the full press has started.
    /// </summary>
    bool push;
    bool toolUsing;

    /// <summary>
    /// pushComplete is set after the carriage has moved and selects the full release animation and
    /// sound in Release_Full.
    /// </summary>
    bool pushComplete;

    readonly string KEY_DOWN_HALF = "Anim_Antique_TypeWriter_KeyDown_Half";
    readonly string KEY_UP_HALF = "Anim_Antique_TypeWriter_KeyUp_Half";
    readonly string KEY_DOWN_FULL = "Anim_Antique_TypeWriter_KeyDown_Full";
    readonly string KEY_UP_FULL = "Anim_Antique_TypeWriter_KeyUp_Full";

    readonly string ARM_DOWN = "Anim_Antique_TypeWriter_KeyArm_Down";
    readonly string ARM_UP = "Anim_Antique_TypeWriter_KeyArm_Up";

    Animation animation;
    [SerializeField] Animation armAnimation;
    GameObject antiquePart;

    [SerializeField] POP.Sound.AudioEvent pushAE_carriage;
    [SerializeField] POP.Sound.AudioEvent pushAE_solo;
    [SerializeField] POP.Sound.AudioEvent pushAE_half;
    [SerializeField] POP.Sound.AudioEvent releaseAE;

    [SerializeField] float pushDelay = 1.5f;

    [SerializeField] List<ToolType> ignoreList;
    ToolType curToolType;
    float timer;

    [SerializeField] UnityEvent onPressed;
    void Start()
    {
        EventManager.StartListening(EventName.OnToolUseStart, OnToolUseStart);
        EventManager.StartListening(EventName.OnToolUseFinish, OnToolUseFinish);
        EventManager<ToolBase>.StartListening(EventName.OnToolSelected, OnToolSelected);

        // The target's parent is expected to hold the key Animation, and its first child is the
        // object that SideCheck compares against. Without a target both stay null and the
        // animation branches are skipped.
        if (target)
        {
            animation = target.parent.GetComponent<Animation>();
            antiquePart = target.parent.GetChild(0).gameObject;
        }
    }

    void Update()
    {
        // Release on tool end runs before the ignoreList check, so even ignored tools let the key
        // come back up.
        if (!toolUsing)
        {
            if (touch && !push)
            {
                Release_Half();
            }
            else if (touch && push)
            {
                Release_Full();
            }
        }

        // curToolType keeps the enum's default value until the first OnToolSelected event.
        if (ignoreList.Contains(curToolType))
        {
            return;
        }

        if (toolUsing)
        {
            DetectMouse();
        }

        // The timer starts in Push_Half. With pushDelay 1.5, a full press follows after about 1.5s
        // of continuous contact. Push_Full sets push, so this branch fires only once per contact.
        if (touch && !push)
        {
            timer += Time.deltaTime;
            if (timer > pushDelay)
            {
                Push_Full();
            }

        }
    }



    /// <summary>
    /// Returns true only when the first antiqueMask hit under the mouse is the part object taken
    /// from the target's parent.
    /// </summary>
    bool SideCheck()
    {
        RaycastHit hit;
        if (Physics.Raycast(Camera.main.ScreenPointToRay(InputManager.Instance.MousePosition), out hit, 1000f, antiqueMask))
        {
            if (hit.transform.gameObject == antiquePart)
            {
                return true;
            }
        }
        return false;
    }

    private void Push_Half()
    {
        touch = true;
        timer = 0f;

        if (animation)
        {
            animation?.Play(KEY_DOWN_HALF);
            SerializedMonoSingleton<AudioManager>.Instance?.Play(pushAE_half);
        }
    }
    private void Push_Full()
    {
        push = true;
        if (animation)
        {
            animation?.Play(KEY_DOWN_FULL);
            onPressed?.Invoke();
            // The clip length is used as the delay, so the carriage moves when the key animation
            // reaches the bottom.
            var length = animation.GetClip(KEY_DOWN_FULL).length;

            // Also cancels any pending CarriageDown and the coroutine started by PushUp.
            StopAllCoroutines();
            StartCoroutine(CarriageDown(length));
        }
    }

    IEnumerator CarriageDown(float delay)
    {
        yield return new WaitForSeconds(delay);

        // Checks again after the delay: if the key was released in the meantime, the carriage does
        // not move and pushComplete stays unchanged.
        if (touch && push)
        {
            //AE
            if (carriage.Normalize() <= 0.001f)
            {
                // A carriage reading of at most 0.001 selects the solo push sound; any larger
                // value selects the carriage sound.
                SerializedMonoSingleton<AudioManager>.Instance?.Play(pushAE_solo);
            }
            else
            {
                SerializedMonoSingleton<AudioManager>.Instance?.Play(pushAE_carriage);
            }
            carriage?.DOMove();
            pushComplete = true;

            if (armAnimation != null)
            {
              armAnimation?.Play(ARM_UP);
            }
        }

    }

    private void Release_Half()
    {
        touch = false;

        if (animation)
        {
            animation?.Play(KEY_UP_HALF);
        }
    }
    private void Release_Full()
    {
        touch = false;
        push = false;
        if (animation)
        {
            // If the full press never completed, the key goes back up with the half-up clip and no
            // release sound plays.
            if (pushComplete)
            {
                animation?.Play(KEY_UP_FULL);
                if (armAnimation != null)
                {
                    armAnimation?.Play(ARM_DOWN);
                }
                SerializedMonoSingleton<AudioManager>.Instance?.Play(releaseAE, transform.position);
            }
            else
            {
                animation?.Play(KEY_UP_HALF);
            }

        }
    }

    void OnToolUseStart()
    {
        toolUsing = true;

    }
    void OnToolUseFinish()
    {
        toolUsing = false;
    }
    /// <summary>
    /// Any focus change, gained or lost, ends tool use, so the next Update releases the key.
    /// </summary>
    void OnApplicationFocus(bool hasFocus)
    {
        OnToolUseFinish();
    }

    void OnToolSelected(ToolBase tool)
    {
        curToolType = tool.ToolData.toolType;
    }

    void DetectMouse()
    {
        RaycastHit hit;
        if (Physics.Raycast(Camera.main.ScreenPointToRay(InputManager.Instance.MousePosition), out hit, 1000f, layerMask))
        {
            // Tests the hit layer against the mask. For a hit on layer 8, 1 << 8 is 256, and the
            // result is nonzero when antiqueMask includes layer 8. Hitting an antique-layer object
            // other than the part releases the key.
            if (!SideCheck() && (1 << hit.transform.gameObject.layer & antiqueMask) != 0)
            {
                if (touch && !push)
                {
                    Release_Half();
                }
                else if (push && touch)
                {
                    Release_Full();
                }
                return;
            }

            // The hit point in this key's local space; only hits with a local y above 0 start a
            // press.
            var clickPoint = transform.InverseTransformPoint(hit.point);

            if (hit.transform.gameObject == gameObject)
            {
                if (!touch && clickPoint.y > 0f)
                {
                    Push_Half();
                }
            }

            else if (touch && !SideCheck())
            {
                // The ray now hits something other than the key while it is pressed, and that
                // object is not the part, so the key is released.
                if (touch && !push)
                {
                    Release_Half();
                }
                else if (push && touch)
                {
                    Release_Full();
                }
            }
        }
    }
    /// <summary>
    /// Plays a full down-and-up cycle no matter what the touch state is. The carriage moves at
    /// once, with no sound, and the key is held down for interval seconds.
    /// </summary>
    public void PushUp(float interval)
    {
        StartCoroutine(Wait(interval));


        IEnumerator Wait(float interval)
        {
            animation?.Play(KEY_DOWN_FULL);
            armAnimation?.Play(ARM_UP);
            carriage.DOMove();
            yield return new WaitForSeconds(interval);
            animation?.Play(KEY_UP_FULL);
            armAnimation?.Play(ARM_DOWN);
        }
    }
    private void OnDestroy() {
        EventManager.StopListening(EventName.OnToolUseStart, OnToolUseStart);
        EventManager.StopListening(EventName.OnToolUseFinish, OnToolUseFinish);
        EventManager<ToolBase>.StopListening(EventName.OnToolSelected, OnToolSelected);
    }
}
