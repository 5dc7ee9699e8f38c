/// <summary>
/// Unit value kinds numbered implicitly from NONE 0 to PC_CITY_LVL 25.
/// </summary>
public enum EWCGValueType
{
    NONE,
    LVL,
    /// <summary>
    /// HP is 2 and HP_PER 4 here but 1 and 2 in EWCGPropertyType, so the two enums cannot be cast
    /// into each other.
    /// </summary>
    HP,
    SP,
    HP_PER,
    SP_PER,
    MAX_HP,
    MAX_SP,
    ATTACK,
    POW,
    ARMOR,
    MAGIC_ARMOR,
    MOVE_SPEED,
    RADIUS,
    POS_X,
    POS_Z,
    MODEL_SCALE,
    FORWARD_X,
    FORWARD_Z,
    WEIGHT,
    DISTANCE2OWNER,
    PRO_TIME,
    PATROL_RADIUS,
    DISTANCE2BIRTH_POS,
    ATK_RNG,
    PC_CITY_LVL
}
