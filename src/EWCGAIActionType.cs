/// <summary>
/// The values are written out as 0-9, so reordering the lines keeps each number. A new entry still
/// needs a unique value.
/// </summary>
public enum EWCGAIActionType
{
    NONE = 0,
    SKILL = 1, // Temp_SCD
    SKILL_IDX = 2,
    SKILL_CD = 3,     // Temp_AI_CD 这里CD为到当前时间轴为止截止冷却时间
    SKILL_CD_IDX = 4,
    SPECIAL = 5, // 特殊，AI专属 参考 EWCGAIActionSpecialType
    MOV_IDX = 6, // 移动到指定点
    EFFECT = 7, // Temp_EFF
    EFFECT_ID = 8,
    PRINT = 9, // 输出日志
}
