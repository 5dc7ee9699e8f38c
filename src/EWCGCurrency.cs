/// <summary>
/// NONE is 0.
/// </summary>
public enum EWCGCurrency
{
    NONE,
    GEM, // 钻石
	CARD_COIN, // 卡币
	SILVER, // 银币
    P_EXP, // 战斗区域经验
    ACTIVE_SCORE, // daily task activity
    GUILD_DONATE_POINT,
    SUMMON_SCORE,
}
