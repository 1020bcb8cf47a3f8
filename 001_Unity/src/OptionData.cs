/*
 * Keeps the player's settings as serialized fields with their defaults; each setter stores its
 * value and then calls SaveSystem.Save, so every single change writes the save.
 */
using System;
using System.Collections.Generic;
using Localization;
using UnityEngine;

/// <summary>
/// The player's settings; each setter writes the save at once.
/// </summary>
[Serializable]
public class OptionData
{
    [SerializeField] private bool cleanModeToggle;
    [SerializeField] private float gamePadCursorSpeed = 600f;
    /// <summary>
    /// InputManager.Vibrate returns without rumbling while this is false.
    /// </summary>
    [SerializeField] private bool vibrate = true;
    [SerializeField] private bool vSync = true;
    [SerializeField] private LanguageType languageType = LanguageType.None;
    /// <summary>
    /// Volumes hands out this list itself, so edits made through it reach the save only when
    /// SaveSystem.Save next runs.
    /// </summary>
    [SerializeField] private List<VolumePair> volumes = new List<VolumePair>();

    public bool CleanModeToggle => cleanModeToggle;
    public float GamePadCursorSpeed => gamePadCursorSpeed;
    public bool Vibrate => vibrate;
    public bool VSync => vSync;
    public LanguageType LanguageType => languageType;
    public List<VolumePair> Volumes => volumes;

    public void SetCleanModeToggle(bool value)
    {
        cleanModeToggle = value;
        // Save runs even when the value did not change.
        SaveSystem.Save();
    }

    public void SetGamePadCursorSpeed(float value)
    {
        gamePadCursorSpeed = value;
        SaveSystem.Save();
    }

    public void SetVibrate(bool value)
    {
        vibrate = value;
        SaveSystem.Save();
    }

    public void SetVSync(bool value)
    {
        vSync = value;
        SaveSystem.Save();
    }

    public void SetLanguage(LanguageType value)
    {
        languageType = value;
        SaveSystem.Save();
    }
}
