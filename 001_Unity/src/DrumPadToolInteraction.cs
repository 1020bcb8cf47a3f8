/*
 * Presses and releases a pad when a collider tagged BarnacleDetector touches it, but only between
 * the OnToolUseStart and OnToolUseFinish events. A press plays the pressed clip. If the power part
 * is triggered, it also starts the glow and raises onPressed_lightOn, and otherwise
 * onPressed_lightOff. A click sound plays at most once per clickAEDelay. A release plays the
 * released clip and fades the glow. The pressed flag keeps a press or release from running twice,
 * and game clear also releases. Listeners added in Awake are removed in OnDestroy.
 */
using UnityEngine;

public class DrumPadToolInteraction : MonoBehaviour
{
    bool animationPlaying;

    [SerializeField] MaterialEmissionController emissionController;
    [SerializeField] AntiquePart power;

    [SerializeField] Animation buttonAnimation;
    [SerializeField] AnimationClip pressedClip;
    [SerializeField] AnimationClip releasedClip;

    bool usingTool = false;
    bool pressed = false;

    Camera mainCam;
    [SerializeField] LayerMask layer;

    [SerializeField] POP.Sound.AudioEvent clickedAE;
    readonly string TOOL_TAG = "BarnacleDetector";
    [SerializeField] float clickAEDelay = 1;
    float clickAETimer;
    [SerializeField] POP.Sound.AudioEvent lightAE;

    [SerializeField] UnityEngine.Events.UnityEvent onPressed_lightOn;
    [SerializeField] UnityEngine.Events.UnityEvent onPressed_lightOff;
    private void Awake()
    {
        EventManager.StartListening(EventName.OnToolUseStart, ToolActive);
        EventManager.StartListening(EventName.OnToolUseFinish, ToolInactive);

        EventManager.StartListening(EventName.OnGameClear, Released);

        mainCam = Camera.main;
        // Starting the timer at the delay lets the first press click as soon as any frame time has
        // passed, since the check is strictly greater.
        clickAETimer = clickAEDelay;
    }
    private void Update()
    {
        clickAETimer += Time.deltaTime;
    }

    private void OnTriggerEnter(Collider other)
    {
        if (other.CompareTag(TOOL_TAG))
        {
            if (usingTool)
            {
                Pressed();
            }
        }
    }
    private void OnTriggerExit(Collider other)
    {
        if (other.CompareTag(TOOL_TAG))
        {
            if (usingTool)
            {
                Released();
            }
        }
    }
    /// <summary>
    /// Catches a tool that was already inside the trigger when tool use started, because
    /// OnTriggerEnter will not fire again for it.
    /// </summary>
    private void OnTriggerStay(Collider other)
    {
        if (pressed)
        {
            return;
        }
        else
        {
            if (other.CompareTag(TOOL_TAG))
            {
                if (usingTool)
                {
                    Pressed();
                }
            }
        }
    }

    void Pressed()
    {
        if (!pressed)
        {
            buttonAnimation?.Play(pressedClip.name);

            LightOn();

            // With clickAEDelay 1, a second press 0.6 s after a clicked one stays silent; one 1.2
            // s later clicks and resets the timer.
            if(clickAETimer > clickAEDelay)
            {
                clickAETimer = 0;
                AudioManager.Instance.Play(clickedAE);
            }
            pressed = true;
        }
    }
    void Released()
    {
        if(pressed)
        {
            buttonAnimation?.Play(releasedClip.name);

            LightOff();

            pressed = false;
        }
    }
    void LightOn()
    {
        if (power.Triggered)
        {
            emissionController.GlowStart();
            AudioManager.Instance.Play(lightAE);
            onPressed_lightOn?.Invoke();
        }
        else
        {
            onPressed_lightOff?.Invoke();
        }
    }
    void LightOff()
    {
        if (power.Triggered)
        {
            emissionController.GlowFadeOut();
        }
    }

    void ToolActive()
    {
        usingTool = true;
    }
    /// <summary>
    /// Releases here because OnTriggerExit ignores the tool once usingTool is false, which would
    /// leave the pad held down.
    /// </summary>
    void ToolInactive()
    {
        usingTool = false;
        if (pressed)
        {
            Released();
        }
    }
    private void OnDestroy()
    {
        EventManager.StopListening(EventName.OnToolUseStart, ToolActive);
        EventManager.StopListening(EventName.OnToolUseFinish, ToolInactive);

        EventManager.StopListening(EventName.OnGameClear, Released);
    }
}
