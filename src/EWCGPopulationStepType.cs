/// <summary>
/// Population step levels, NONE 0 through NO_REWARD 4.
/// </summary>
public enum EWCGPopulationStepType
{
    NONE,
    LIGHT,
    MID,
    HEAVY,
    NO_REWARD
}
