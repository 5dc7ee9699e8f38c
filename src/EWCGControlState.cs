/// <summary>
/// Control states; NORMAL is 0, so an unset value reads as NORMAL.
/// </summary>
public enum EWCGControlState
{
    NORMAL,
    STUN,
    FROZEN,
}
