/// <summary>
/// Special hurt tip kinds; CRIT is 0 and so the default.
/// </summary>
public enum EWCGSpecialHurtTipType
{
    CRIT,
    DODGE,
    BECrit,
    BEDODGE
}
