/*
 * Fronts the full-screen setting with a two-entry TMP dropdown, where index 0 means ON and index 1
 * means OFF.
 */
using UnityEngine;
using TMPro;
using System.Collections.Generic;

public class FullScreenDropDown : MonoBehaviour, ISettingApply
{
    [SerializeField]
    private TMP_Dropdown dropDown;
    // Start is called before the first frame update
    void Start()
    {
        ScreenUtils.UpdateCurrentScreen();

        // The options are rebuilt whenever the count is not exactly two, which keeps the 0=ON,
        // 1=OFF mapping that OnApply relies on.
        if (dropDown.options.Count != 2)
        {
            dropDown.options.Clear();
            dropDown.AddOptions(new List<string>()
            {
                "ON", "OFF"
            });
        }

        if (ScreenUtils.FullScreen)
        {
            dropDown.value = 0;
        }
        else
        {
            dropDown.value = 1;
        }

        // The listener is added after the value is set, so the startup assignment does not call
        // SetFullScreen.
        dropDown.onValueChanged.AddListener(OnApply);
    }

    public void OnApply(int value)
    {
        if (value == 0)
        {
            ScreenUtils.SetFullScreen(true);
        }
        else
        {
            ScreenUtils.SetFullScreen(false);
        }
    }
}
