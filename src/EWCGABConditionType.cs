/// <summary>
/// Condition kinds numbered by position; NONE is 0 and is the value when unset.
/// </summary>
public enum EWCGABConditionType
{
    NONE,
    TEAM_C_S,
    SPE_TEAM_C_S,     // 特殊阵营实体的数量条件
    AB_S_COMP, // 角色属性条件
}
