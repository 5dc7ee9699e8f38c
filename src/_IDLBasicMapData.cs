/// <summary>
/// Contract for map queries: point and position heights, walk and view tests that depend on height,
/// weight and EWCGMoveType, plus the map's width and length.
/// </summary>
public interface _IDLBasicMapData
{
    /// <summary>
    /// Heights are returned as short for grid points, while getPosHeight returns a float for a
    /// continuous position.
    /// </summary>
    short getPointHeight(DLMapPos _pos);

    short getPointHeight(int _x, int _y);

    float getPosHeight(float _x, float _y, int _endX, int _endZ);

    /// <summary>
    /// Walkability depends on the caller's own height, weight and move type, and on a flag that
    /// skips collision.
    /// </summary>
    bool walkable(int _x, int _y, short _srcHeight, int _weight, EWCGMoveType _moveType, bool _ignoreCollide);

    bool viewable(int _x, int _y, short _srcHeight, EWCGMoveType _moveType);

    int mapWidth { get; }

    int mapLength { get; }
}
