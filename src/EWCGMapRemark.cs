/// <summary>
/// Map remark kinds, NONE 0 through DEFENSE 3.
/// </summary>
public enum EWCGMapRemark
{
    NONE,
    SCALE,
    ATTACK,
    DEFENSE
}
