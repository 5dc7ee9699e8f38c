/// <summary>
/// NONE comes last, so the default value 0 is ACTOR_PRODUCE_NUM. Most counters come as an "done" and
/// "BE_" received pair that sit next to each other.
/// </summary>
public enum EWCGActorDataAnalysisType
{
    ACTOR_PRODUCE_NUM, // 派兵数量
    ACTOR_GOLD_COST, // 陆军支出
    ACTOR_ROUGH_COST, // 粗矿支出
    HEAL, // 治疗量
    BEDODGE, // 引发闪避
    DODGE, // 闪避
    CRIT, // 暴击
    BECRIT, // 引发暴击
    NORMAL_ATTACK, // 造成普攻
    BE_NORMAL_ATTACK, // 引发普攻
    PARRY_DAMAGE, // 格挡伤害
    BE_PARRY_DAMAGE, // 引发格挡
    SHIELD_OFFSET, // 护盾抵消
    BE_SHIELD_OFFSET, // 引发护盾抵消
    REMOVE_BLOOD, // 生命偷取
    BE_REMOVE_BLOOD, // 引发生命偷取
    TOTALDAMAGE, // 总伤害
    DAMAGE, // 输出
    TOTALINJURED, // 总受伤
    INJURED, // 受伤
    UNIT_SURVIVAL_TIME,
    CRIT_DAMAGE,
    BE_CRIT_DAMAGE,
    BE_DAMAGE,
    NONE,       // 无统计
    LEVEL,      // 单位等级, not a counted slot
}
