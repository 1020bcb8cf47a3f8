/*
 * Keeps a 0–1 slider in sync with the saved gamepad cursor speed, which ranges from 100 to 1100.
 */
using UnityEngine;
using UnityEngine.UI;

public class SensitivitySlider : MonoBehaviour
{
    [SerializeField]
    private Slider slider;
    
    private void Awake()
    {
        if (slider)
        {
            slider.onValueChanged.AddListener(OnValueChanged);
        }
    }

    private void Start()
    {
        LoadSensitivity();
    }

    private void OnValueChanged(float value)
    {
        // A slider value of 0.5 gives a speed of 600.
        float cursorSpeed = Mathf.Lerp(100f, 1100f, value);
        SaveSystem.CurSaveData.OptionData.SetGamePadCursorSpeed(cursorSpeed);
    }

    private void LoadSensitivity()
    {
        // Inverse mapping: a speed of 600 gives 0.5. The listener is removed while the value is
        // set, so loading does not save it back.
        float value = (SaveSystem.CurSaveData.OptionData.GamePadCursorSpeed - 100f) / 1000f;
        slider.onValueChanged.RemoveListener(OnValueChanged);
        slider.value = value;
        slider.onValueChanged.AddListener(OnValueChanged);
    }
}
