using UnityEngine;

/// <summary>
/// Display settings: full screen, resolution and vertical sync, applied to the screen.
/// </summary>
public class ScreenUtils : MonoBehaviour
{
    private static bool fullScreen;
    private static Vector2Int currentResolution;

    public static bool FullScreen => fullScreen;
    public static Vector2Int CurrentResolution => currentResolution;

    /// <summary>
    /// Reads the screen's current mode and size into FullScreen and CurrentResolution.
    /// </summary>
    public static void UpdateCurrentScreen()
    {
        fullScreen = Screen.fullScreen;
        currentResolution = new Vector2Int(Screen.width, Screen.height);
    }

    public static void SetFullScreen(bool value)
    {
        fullScreen = value;
        Screen.SetResolution(currentResolution.x, currentResolution.y, value);
    }

    public static void SetResolution(Vector2Int resolution)
    {
        currentResolution = resolution;
        Screen.SetResolution(resolution.x, resolution.y, fullScreen);
        EventManager.TriggerEvent(EventName.OnChangeResolution);
    }

    public static void UpdateVSyncCount()
    {
        QualitySettings.vSyncCount = SaveSystem.CurSaveData.OptionData.VSync ? 1 : 0;
    }
}
