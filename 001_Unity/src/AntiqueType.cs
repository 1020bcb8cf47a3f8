/// <summary>
/// The antiques. Each name builds the antique's keys: Steam "CLEAR_" + the upper-case name, and
/// lower-case localization keys such as "chapter_antique_" + name + "_info".
/// </summary>
public enum AntiqueType
{
    Camera,
    MusicBox,
    Telephone,
    Typewriter,
    Ocarina,
    MIDI,
    Matryoshka,
    PocketWatch,
    SnowGlobe,
    DrumPad,
    Cassette,
    Plush
}
