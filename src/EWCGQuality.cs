/// <summary>
/// Quality tiers; WHITE is 0 and so the default.
/// </summary>
public enum EWCGQuality
{
    WHITE,
    GREEN,
    BLUE,
    PURPLE,
    ORANGE
}
