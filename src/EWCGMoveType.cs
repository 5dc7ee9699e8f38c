/// <summary>
/// Movement kinds passed to the walkable and viewable map queries of _IDLBasicMapData; NONE 0,
/// GROUND 1, FLY 2.
/// </summary>
public enum EWCGMoveType
{
    NONE,
    GROUND,
    FLY
}
