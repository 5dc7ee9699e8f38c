/// <summary>
/// BELONG counts as met when the owners differ.
/// </summary>
public enum EWCGBothConditionType
{
    NONE,
    P_COMP,         // 物理属性
    V_COMP,         // 操作属性
    A_COND,         // Add
    BUF_INS_STK, // Buff 自身层数必须达到 指定层数数值
    BUF_INS_T_STK, // Buff 目标层数必须达到 指定层数数值
    BELONG, // 归属不同则为满足条件
    RELATION, // 阵营关系条件
    V_RNG_S, // 操作属性条件
    S_COMP, // 条件比较
    S_RNG,
}
