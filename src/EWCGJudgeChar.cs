/// <summary>
/// AND/OR connectives, with NONE as 0.
/// </summary>
public enum EWCGJudgeChar
{
    NONE,
    AND,
    OR
}
