/// <summary>
/// Reward drop kinds, PRO 0 and WEI 1.
/// </summary>
public enum EWCGRewardDropType
{
    PRO,
    WEI
}
