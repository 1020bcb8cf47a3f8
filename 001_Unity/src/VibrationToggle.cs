/*
 * Switch for the vibration option. It reads the saved value once at Start and writes each change
 * back through SetVibrate. Toggle, On and Off all go through OnClicked, which also fires onToggle
 * and refreshes the hover highlight.
 */
using UnityEngine;
using UnityEngine.Events;
using InHouse.UILibrary.Runtime.OnOff;

public class VibrationToggle : MonoBehaviour
{
    private bool vibrate;

    [SerializeField]
    private OnOffGameObject switchToggle;
    [SerializeField]
    private OnOffBase hoverOnOff_on;
    [SerializeField]
    private OnOffBase hoverOnOff_off;

    [SerializeField]
private UnityEvent onToggle;

    private void Start()
    {
        // Read only here; this class has no OnResetUserData listener.
        bool value = SaveSystem.CurSaveData.OptionData.Vibrate;

        switchToggle.OnOff(value);
        vibrate = value;
    }

    public void Toggle()
    {
        vibrate = !vibrate;
        OnClicked(vibrate);
    }

    public void On()
    {
        OnClicked(true);
    }
    public void Off()
    {
        OnClicked(false);
    }

    /// <summary>
    /// The value is saved after the onToggle listeners run.
    /// </summary>
    private void OnClicked(bool value)
    {
        vibrate = value;
        switchToggle?.OnOff(value);
        onToggle?.Invoke();
        SaveSystem.CurSaveData.OptionData.SetVibrate(value);
        Hover();
    }

/// <summary>
/// Lights only the highlight that matches the current state; Exit clears both.
/// </summary>
public void Hover()
    {
        if (vibrate)
        {
            hoverOnOff_on?.On();
        }
        else
        {
            hoverOnOff_off?.On();
        }
    }

    public void Exit()
    {
        hoverOnOff_on?.Off();
        hoverOnOff_off?.Off();
    }
}
