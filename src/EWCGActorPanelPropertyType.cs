/// <summary>
/// Most stats come as a flat value followed straight away by its _PER variant. For example, HP 1
/// and HP_PER 2.
/// </summary>
public enum EWCGActorPanelPropertyType
{
    NONE,
    HP,         // 生命值
    HP_PER, // 生命值百分比
    SP, // 命魔
    SP_PER, // 命魔百分比
    ATK, // 攻击力
    ATK_PER, // 攻击力百分比
    POW, // 攻击强度
    POW_PER, // 攻击强度百分比
    ARMOR, // 物理防御
    ARMOR_PER, // 物理防御百分比
    MAGIC_ARMOR, // 魔法防御
    MAGIC_ARMOR_PER, // 魔法防御百分比
    ARMOR_IGNORE,           //  无视物理防御
    ARMOR_IGNORE_PER,  //  无视物理防御百分比
    MAGIC_ARMOR_IGNORE, // 无视魔法防御
    MAGIC_ARMOR_IGNORE_PER, // 无视魔法防御百分比
    HEALED, // 治疗加成
    HEALED_PER, // 治疗加成百分比
    DMG_REDUCE,  // 伤害减免
    DMG_REDUCE_RATE,  // 伤害减免率
    PHYS_REDUCE, // 物理伤害减免
    PHYS_REDUCE_RATE, // 物理伤害减免率
    MAGIC_REDUCE, // 魔法伤害减免
    MAGIC_REDUCE_RATE, // 魔法伤害减免率
    ATK_SPEED, // 攻击速度
    MOVE_SPEED, // 移动速度
    MOVE_SPEED_PER, // 移动速度百分比
    HP_STEAL, // 生命偷取
    HP_STEAL_PER, // 生命偷取百分比
    CRIT_V, // 暴击
    CRIT_PER, // 暴击率
    CRIT_DEF_V, // 降低暴击
    CRIT_DEF_PER, // 降低暴击率
    CRIT_DMG_PER, // 暴伤
    CRIT_DMG_DEF_PER, // 降低暴击伤害
    DODGE_V, // 闪避
    DODGE_PER, // 闪避率
    HIT_V, // 命中
    HIT_PER, // 命中率
    /// <summary>
    /// The three underscore entries close the list as 38-40.
    /// </summary>
    _ATTACK_INTERVAL, // 普通攻击间隔
    _ATTACK_RANGE, // 普通攻击范围
    _TARGET_TYPE_LIST, // 普通攻击目标
}
