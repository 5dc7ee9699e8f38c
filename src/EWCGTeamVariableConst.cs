/// <summary>
/// Team variable kinds and arithmetic operators, each with NONE as 0.
/// </summary>
public enum EWCGTeamVariableCalType
{
    NONE,
    ADD,
    SUB,
    MUL,
    DIV
}

public enum EWCGTeamVariableType
{
    NONE,
    /// <summary>
    /// TEAM_PRO is 2, TEAM_VALUE 3 and RND 4 here, but 7, 8 and 10 in EWCGVariableType.
    /// </summary>
    NUM,
    TEAM_PRO,
    TEAM_VALUE,
    RND,
    AB_VALUE,
    SPE_GROUP_PRO,
    SPE_GROUP_VALUE,
    SPE_GROUP_RES,
    CAMP_PRO,
    CAMP_RES,
    ALL_TEAM_VALUE,
    AVG_TEAM_VALUE,
}
