/// <summary>
/// The kinds of tool; a stage lists the ones it offers.
/// </summary>
public enum ToolType
{
    AirBlowGun,
    Brush,
    Cloth,
    Scrubber,
    FabricVacuumCleaner,
    Pincette,
    Awl,
    CottonSwab,
    Scrapper,
    Varnish
}
