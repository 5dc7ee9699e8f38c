/// <summary>
/// Two click states; LIFT is 0, so an unset value reads as LIFT.
/// </summary>
public enum EWCGBattleClickType
{
    LIFT,
    PRESS,
}
