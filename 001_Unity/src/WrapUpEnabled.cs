/*
 * Waits for the unlock event, then turns on both on/off components. From then on, each frame shows
 * the key UI only while input comes from a gamepad.
 */
using InHouse.UILibrary.Runtime.OnOff;
using UnityEngine;

public class WrapUpEnabled : MonoBehaviour
{

    private bool wrapUpEnabled;

    [SerializeField]
    private GameObject keyUI;

    [SerializeField]
    private OnOffBase onOffDisabled;
    [SerializeField]
    private OnOffBase onOffAppear;

    void Start()
    {
        EventManager.StartListening(EventName.OnUnlockWrapUpButton, WrapUpEnabledTrue);
        // The key UI stays hidden until the unlock event arrives and a gamepad is in use.
        keyUI.gameObject.SetActive(false);
    }

    private void Update()
    {
        if(wrapUpEnabled) { UpdateGamePadUI(); }
    }

    /// <summary>
    /// The activeInHierarchy checks call SetActive only when the state actually changes, not on
    /// every frame.
    /// </summary>
    private void UpdateGamePadUI()
    {
        if (MonoSingleton<InputManager>.Instance.IsGamePad)
        {
            if (!keyUI.activeInHierarchy)
            {
                keyUI.gameObject.SetActive(true);
            }
        }
        else
        {
            if (keyUI.activeInHierarchy)
            {
                keyUI.gameObject.SetActive(false);
            }
        }
    }

    private void WrapUpEnabledTrue()
    {
        wrapUpEnabled = true;
        onOffDisabled.On();
        onOffAppear.On();
    }

    private void OnDestroy()
    {
        // Removing the listener keeps the unlock event from calling this component after it is
        // destroyed.
        EventManager.StopListening(EventName.OnUnlockWrapUpButton, WrapUpEnabledTrue);
    }
}
