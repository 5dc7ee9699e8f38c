/// <summary>
/// SCORE is the only value and is also the default.
/// </summary>
public enum EWCGCampResouceType
{
    SCORE, // 积分
}
