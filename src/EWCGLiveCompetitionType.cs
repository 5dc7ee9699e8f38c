/// <summary>
/// Live competition formats, NONE 0, ONE_TO_ONE 1, TWO_TO_TWO 2.
/// </summary>
public enum EWCGLiveCompetitionType
{
    NONE,
    ONE_TO_ONE,
    TWO_TO_TWO
}
