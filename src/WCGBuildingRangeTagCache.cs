/// <summary>
/// Pool of the round range markers shown for a building being placed.
/// </summary>
public class WCGBuildingRangeTagCache : WCGRangeTagCache
{
    public WCGBuildingRangeTagCache()
        : base(EWCGEffectRangeType.CIRCLE)
    {
    }
}
