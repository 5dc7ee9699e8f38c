/// <summary>
/// NONE 0 means no change.
/// </summary>
public enum EWCGGradeChange
{
    NONE,       // 不变
    UP,         // 晋级
    DOWN,       // 降级
}
