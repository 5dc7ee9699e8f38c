/// <summary>
/// Shop kinds, DAILY 0 through BOX 7.
/// </summary>
public enum EWCGShopType
{
    DAILY,
    GEM,
    RUNE,
    SUMMON,
    RECHARGE,
    GUIDE,
    GUILD,
    BOX
}
