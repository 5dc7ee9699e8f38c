/// <summary>
/// Arithmetic operators and variable kinds for non-team variables.
/// </summary>
public enum EWCGVariableCalType
{
    /// <summary>
    /// Members and numbers match EWCGTeamVariableCalType (ADD 1, SUB 2, MUL 3, DIV 4), so a cast
    /// between them keeps the operator only while both lists stay in this order.
    /// </summary>
    NONE,
    ADD,
    SUB,
    MUL,
    DIV
}

public enum EWCGVariableType
{
    /// <summary>
    /// Variable kinds run NONE 0 to SP_ACTOR_VALUE 21; TEAM_PRO 7, TEAM_VALUE 8 and RND 10 differ
    /// from EWCGTeamVariableType.
    /// </summary>
    NONE,
    NUM,
    PRO,
    VALUE,
    BUF_STACK,
    BUF_TYPE_STACK,
    SPECIAL,
    TEAM_PRO,
    TEAM_VALUE,
    COST,
    RND,
    AI_VALUE,
    SPE_GROUP_PRO,
    SPE_GROUP_VALUE,
    SPE_GROUP_RES,
    CAMP_PRO,
    CAMP_RES,
    VAR_VALUE,
    ACTOR_VALUE,
    BATTLE_VALUE,
    OWNER_V,
    SP_ACTOR_VALUE,
}
