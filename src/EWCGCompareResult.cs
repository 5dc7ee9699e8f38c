/// <summary>
/// BIG_E and SMA_E (5 and 6) are the inclusive forms of BIG 1 and SMA 3.
/// </summary>
public enum EWCGCompareResult
{
    NONE,
    BIG,      // 大于
    EQUAL,    // 等于
    SMA,      // 小于
    BIG_E,      // 大等
    SMA_E,   // 小等
}
