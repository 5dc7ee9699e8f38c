/// <summary>
/// The LIMIT_ forms follow their plain shape: RECT 3 and LIMIT_RECT 4, SECTOR 5 and LIMIT_SECTOR 6.
/// </summary>
public enum EWCGEffectRangeType
{
    NONE,
    SINGLE, // 单体
    CIRCLE, // 圆形
    RECT, // 矩形
    LIMIT_RECT, // 限制矩形
    SECTOR, // 扇形
    LIMIT_SECTOR, // 限制扇形
    ALL, // 所有可选
}
