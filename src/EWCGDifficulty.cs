/// <summary>
/// NONE is 0, EASY 1, NORMAL 2, CRAZY 3, in rising order.
/// </summary>
public enum EWCGDifficulty
{
    NONE,
    EASY,         // 简单
    NORMAL,       // 一般
    CRAZY,        // 疯狂
}
