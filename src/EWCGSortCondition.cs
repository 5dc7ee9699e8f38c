/// <summary>
/// Sort conditions in MAX/MIN pairs after the two distance members; DIS_FAR is 0 and so the
/// default.
/// </summary>
public enum EWCGSortCondition
{
    DIS_FAR,
    DIS_NEAR,
    MAX_HP,
    MIN_HP,
    MAX_SP,
    MIN_SP,
    MAX_M_HP,
    MIN_M_HP,
    MAX_M_SP,
    MIN_M_SP,
    MAX_HP_PER,
    MIN_HP_PER,
    MAX_SP_PER,
    MIN_SP_PER,
    MAX_ARMOR,
    MIN_ARMOR,
    MAX_MAGIC_ARMOR,
    MIN_MAGIC_ARMOR,
    MAX_POPU,
    MIN_POPU,
}
