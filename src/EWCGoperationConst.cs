/// <summary>
/// Battle tag sizes, operation grid kinds, operation progress states and operation kinds.
/// </summary>
public enum EWCGOperationBattleTagType
{
    NONE,
    BIG,
    SMALL
}

public enum EWCGOperationGridType
{
    NORMAL,
    HERO
}

public enum EWCGOperationStateType
{
    /// <summary>
    /// NOT_BEGIN is 0, so an untouched operation state reads as not begun.
    /// </summary>
    NOT_BEGIN,
    ON_THE_WAY,
    COMPLETE
}

public enum EWCGOperationType
{
    NONE,
    BUILDING,
    HEROBUILDING,
    NORMAL,
    MAGIC,
}
