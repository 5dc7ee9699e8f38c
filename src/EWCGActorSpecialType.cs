/// <summary>
/// NONE = 0 is explicit, so MECHINE is 1.
/// </summary>
public enum EWCGActorSpecialType
{
    NONE = 0,
    MECHINE,    // 机械
    HUGE, // 巨大类
    UNDEAD, // 亡灵类
    SUMMON, // 召唤物
    ELEMENT, // 元素类
    ENERGY, // 能量类
    SOUL, // 灵魂类
    NONORGANIC, // 无机物
    NEUTRAL, // 中立生物
}
