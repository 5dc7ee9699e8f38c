/// <summary>
/// Mini-map icon kinds, numbered implicitly from NONE 0; the four CREEPS size members take 13 to
/// 16.
/// </summary>
public enum EWCGMiniMapIconType
{
    NONE,
    UNIT,
    HERO,
    BUILDING_MINI,
    BUILDING_MID,
    BUILDING_BIG,
    STRONGHOLD,
    CREEPS,
    MINERALBUILDING,
    CITY,
    TOWER_BUILDING,
    HEROBUILDING,
    ROUGH_FACTORY,
    CREEPS_MINI,
    CREEPS_MID,
    CREEPS_BIG,
    CREEPS_LEGEND
}
