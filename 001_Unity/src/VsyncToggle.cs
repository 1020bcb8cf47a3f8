/*
 * Switch for vertical sync. It shows the saved VSync value at Start and after each user-data
 * reset. A change is saved and ScreenUtils is asked to update the vsync count. Toggle, On and Off
 * all go through OnClicked, which also fires onToggle and refreshes the hover highlight.
 */
using UnityEngine;
using UnityEngine.Events;
using InHouse.UILibrary.Runtime.OnOff;

public class VsyncToggle : MonoBehaviour
{
    private bool vSync;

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
        // Subscribes before the first load; OnDestroy removes the listener.
        EventManager.StartListening(EventName.OnResetUserData, LoadVSync);
        LoadVSync();
    }

    /// <summary>
    /// Only moves the switch to the saved value; it does not call ScreenUtils.
    /// </summary>
    private void LoadVSync()
    {
        var vSyncData = SaveSystem.CurSaveData.OptionData.VSync;

        switchToggle.OnOff(vSyncData);
        vSync = vSyncData;
    }

    public void Toggle()
    {
        vSync = !vSync;
        OnClicked(vSync);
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
    /// Unlike LoadVSync, this path applies the value through UpdateVSync before notifying
    /// listeners.
    /// </summary>
    private void OnClicked(bool val)
    {
        vSync = val;
        switchToggle.OnOff(val);
        UpdateVSync();
        onToggle?.Invoke();

        Hover();
    }

/// <summary>
/// Lights only the highlight that matches the current state; Exit clears both.
/// </summary>
public void Hover()
    {
        if (vSync)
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

    /// <summary>
    /// Saves the value first, then calls ScreenUtils.UpdateVSyncCount.
    /// </summary>
    private void UpdateVSync()
{
    SaveSystem.CurSaveData.OptionData.SetVSync(vSync);
    ScreenUtils.UpdateVSyncCount();
}

    private void OnDestroy()
    {
        EventManager.StopListening(EventName.OnResetUserData, LoadVSync);
    }
}
