/// <summary>
/// Effects on the background music, raised with OnBGMEffectStart; AudioManager moves the mixer to
/// the snapshot of the same name.
/// </summary>
public enum BgmEffectEvent
{
    Default,
    ClearDialogue,
    DiarySolo,
    EasterEgg,
    MusicSFX,
    OcarinaInteraction
}
