/// <summary>
/// The _OWNER forms are 3 and 4.
/// </summary>
public enum EWCGEffectTargetType
{
    NONE = 0,
    INS, // 目标为实施者
    TAR, // 目标为目标
    INS_OWNER, // 目标为实施者的所有者
    TAR_OWNER, // 目标为目标的所有者
}
