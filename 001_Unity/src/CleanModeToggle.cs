/*
 * Keeps a clean-mode option in step between the saved option data and an on/off switch, and runs a
 * tooltip. Start loads the saved value and loads it again whenever user data is reset. The tooltip
 * opens on a release of its button and closes after toolTipDuration seconds or on a later click.
 * The button's OnMouseUp listener is swapped between TooltipClicked and StopTooltip, so releases
 * alternate between opening and closing it.
 */
using System.Collections;
using UnityEngine;
using UnityEngine.Events;
using InHouse.UILibrary.Runtime.OnOff;

public class CleanModeToggle : MonoBehaviour
{
    bool cleaningMode;
    [SerializeField]
    private OnOffBase toggle;

    [SerializeField]
    private Animator tooltipAnimator;
    [SerializeField]
    private TitleButton toolTipButton;

    [SerializeField]
    private float toolTipDuration = 5f;
    
    [SerializeField]
    private UnityEvent onTooltipActive;
    
    private bool toolTipActive = false;

    private void Start()
    {
        Load();
        
        toolTipButton.OnMouseUp.AddListener(TooltipClicked);

        EventManager.StartListening(EventName.OnResetUserData, Load);
    }

    private void Load()
    {
        cleaningMode = SaveSystem.CurSaveData.OptionData.CleanModeToggle;
        toggle.OnOff(cleaningMode);
    }

    public void Toggle()
    {
        MonoSingleton<InputManager>.Instance.VibrateStop();
        
        cleaningMode = !cleaningMode;

        // The new value is written to save data first, then shown on the switch.
        SaveSystem.CurSaveData.OptionData.SetCleanModeToggle(cleaningMode);
        toggle.OnOff(cleaningMode);
    }

    public void TooltipClicked()
    {
        tooltipAnimator.SetTrigger("MouseIn");
        toolTipActive = true;
        toolTipButton.OnMouseUp.RemoveListener(TooltipClicked);
        toolTipButton.OnMouseUp.AddListener(StopTooltip);
        onTooltipActive?.Invoke();
        StartCoroutine(WaitClose());
    }

    private IEnumerator WaitClose()
    {
        // Counts down by frame time. Example: with 5 seconds at 60 fps it runs about 300 frames,
        // unless a left-mouse release ends it early.
        for (float timer = toolTipDuration; timer > 0f; timer -= Time.deltaTime)
        {
            // Yielding before the check means the mouse-up that opened the tooltip is not seen
            // here, because GetMouseButtonUp is true only in the frame of release.
            yield return null;

            if (Input.GetMouseButtonUp(0) && toolTipActive)
            {

                break;
            }
        }

        StopTooltip();
    }

    private void StopTooltip()
    {
        // The guard makes extra calls harmless, since OnDisable calls this even when no tooltip is
        // open. It also keeps the listener from being swapped back twice.
        if (toolTipActive)
        {
            // This also ends WaitClose when the tooltip is closed by a button click instead of by
            // the timer.
            StopAllCoroutines();
            toolTipActive = false;
            tooltipAnimator.SetTrigger("MouseOut");
            toolTipButton.OnMouseUp.RemoveListener(StopTooltip);
            toolTipButton.OnMouseUp.AddListener(TooltipClicked);
        }
    }

    private void OnDisable()
    {
        StopAllCoroutines();
        StopTooltip();
    }

    private void OnDestroy()
    {
        EventManager.StopListening(EventName.OnResetUserData, Load);
    }
}
