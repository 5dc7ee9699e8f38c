/// <summary>
/// Technology item setup kinds, item states, tab kinds and window kinds.
/// </summary>
public enum EWCGTechnologyItemInitType
{
    ACTOR,
    BUILDING
}

public enum EWCGTechnologyItemState
{
    /// <summary>
    /// States run NONE 0, NOT_OPERABLE 1, PENDING_OPERATION 2, INPROGRESS 3, OPERATION_COMPLETED 4.
    /// </summary>
    NONE,
    NOT_OPERABLE,
    PENDING_OPERATION,
    INPROGRESS,
    OPERATION_COMPLETED
}

public enum EWCGTechnologyTabType
{
    ALL,
    RECOMMOND,
    NORMAL
}

public enum EWCGWndType
{
    /// <summary>
    /// TECHNOLOGY is 0 and NONE is 2, so a default or zeroed EWCGWndType is TECHNOLOGY, not NONE.
    /// </summary>
    TECHNOLOGY,
    BATTLE_MENU,
    NONE,
    BATTLE_TASK,
    BATTLE_PLAYER_DETAIL_UI,
}
