/// <summary>
/// Special variable kinds NONE 0, DISTANCE 1, TIME 2.
/// </summary>
public enum EWCGSpecialVariableType
{
    NONE,
    DISTANCE,
    TIME
}
