/// <summary>
/// Unit property kinds numbered implicitly from NONE 0, mostly as a flat value followed by its
/// percent form.
/// </summary>
public enum EWCGPropertyType
{
    /// <summary>
    /// From HP 1 through MAGIC_ARMOR_IGNORE_PER 16 each flat member is odd and its _PER partner the
    /// next even number; HEALED and HEALED_PER continue this as 17 and 18.
    /// </summary>
    NONE,
    HP,
    HP_PER,
    SP,
    SP_PER,
    ATK,
    ATK_PER,
    POW,
    POW_PER,
    ARMOR,
    ARMOR_PER,
    MAGIC_ARMOR,
    MAGIC_ARMOR_PER,
    ARMOR_IGNORE,
    ARMOR_IGNORE_PER,
    MAGIC_ARMOR_IGNORE,
    MAGIC_ARMOR_IGNORE_PER,
    HEALED,
    HEALED_PER,
    DMG_REDUCE,
    DMG_REDUCE_RATE,
    PHYS_REDUCE,
    PHYS_REDUCE_RATE,
    MAGIC_REDUCE,
    MAGIC_REDUCE_RATE,
    /// <summary>
    /// ATK_SPEED (25) breaks the pairing, and later members no longer alternate flat and percent;
    /// ADD_MOVE_SPEED ends the list at 45.
    /// </summary>
    ATK_SPEED,
    MOVE_SPEED,
    MOVE_SPEED_PER,
    HP_STEAL,
    HP_STEAL_PER,
    ATK_RANGE,
    MODEL_SCALE,
    LOCK_RANGE,
    PRODUCE_PER,
    CRIT_V,
    CRIT_PER,
    CRIT_DEF_V,
    CRIT_DEF_PER,
    CRIT_DMG_PER,
    CRIT_DMG_DEF_PER,
    DODGE_V,
    DODGE_PER,
    HIT_V,
    HIT_PER,
    WEIGHT,
    ADD_MOVE_SPEED
}
