/// <summary>
/// Trigger kinds numbered 0 to 4; NONE is the zero default and PRINT is 4.
/// </summary>
public enum EWCGABTriggerType
{
    NONE,
    SET_AB_V,     // 设置角色操作变量
    CHG_AB_VALUE,     // 改变角色操作变量
    START_TIMER,
    PRINT,
}
