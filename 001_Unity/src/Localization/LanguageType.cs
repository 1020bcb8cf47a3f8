namespace Localization
{
    /// <summary>
    /// The game's languages in the order of the translation table's columns: KoKR is the column
    /// after the key, each later language the next column. None means no language was chosen yet.
    /// </summary>
    public enum LanguageType
    {
        None = 0,
        KoKR,
        EnUS,
        JaJP,
        DeDE,
        PtPT,
        TrTR,
        PlPL,
        ZhCN,
        ZhTW,
        EsLA,
        RuRU
    }
}
