/// <summary>
/// Contract for a weighted random item exposing its chance as an int.
/// </summary>
public interface _IWCGRndItem
{
    int rndChance { get; }
}
