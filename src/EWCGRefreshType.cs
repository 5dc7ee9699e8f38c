/// <summary>
/// Refresh kinds, DAILY_SHOP 0 through REST_DAILY_CURRENCYLIMIT 4.
/// </summary>
public enum EWCGRefreshType
{
    DAILY_SHOP,
    RUNE_SHOP,
    REST_CHIP_BUY_COUNT,
    GEM_SHOP,
    REST_DAILY_CURRENCYLIMIT
}
