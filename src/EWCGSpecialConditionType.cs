/// <summary>
/// Special condition kinds, NONE 0 through CAN_RECY 5.
/// </summary>
public enum EWCGSpecialConditionType
{
    NONE,
    GOD,
    BKB,
    PHYS_IMM,
    CONTROL,
    CAN_RECY
}
