/// <summary>
/// Resource kinds GOLD 0, SCORE 1, SOUL 2 and ROUGH 3.
/// </summary>
public enum EWCGResouceType
{
    GOLD,
    SCORE,
    SOUL,
    ROUGH
}
