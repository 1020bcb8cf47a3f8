/*
 * Switch for full-screen mode. It reads the current state from ScreenUtils at Start and after a
 * user-data reset, and applies changes through ScreenUtils.SetFullScreen. Toggle, On and Off all
 * go through OnClicked, which moves the switch, fires onToggle and refreshes the hover highlight.
 */
using UnityEngine;
using UnityEngine.Events;
using InHouse.UILibrary.Runtime.OnOff;

public class FullScreenToggle : MonoBehaviour
{
    private bool fullScreen;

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
        LoadFullScreen();

        EventManager.StartListening(EventName.OnResetUserData, LoadFullScreen);
    }

    private void LoadFullScreen()
    {
        // ScreenUtils is refreshed before FullScreen is read, so the switch reflects the live
        // screen state.
        ScreenUtils.UpdateCurrentScreen();
        switchToggle.OnOff(ScreenUtils.FullScreen);
        fullScreen = ScreenUtils.FullScreen;
    }

    public void Toggle()
    {
        fullScreen = !fullScreen;
        OnClicked(fullScreen);
    }

    public void On()
    {
        OnClicked(true);
    }

    public void Off()
    {
        OnClicked(false);
    }

    private void OnClicked(bool value)
    {
        fullScreen = value;
        ScreenUtils.SetFullScreen(value);
        switchToggle?.OnOff(value);
        onToggle?.Invoke();
        Hover();
    }

    /// <summary>
    /// Lights only the highlight that matches the current state; Exit clears both.
    /// </summary>
    public void Hover()
    {
        if (fullScreen)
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

    private void OnDestroy()
    {
        EventManager.StopListening(EventName.OnResetUserData, LoadFullScreen);
    }
}
