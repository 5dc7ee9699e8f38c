/// <summary>
/// Pairs a reward amount with the uniform item reference it refers to; both are set once in the
/// constructor and only read afterwards.
/// </summary>
public class WCGRewardDetailInfo
{
    private int _m_iNum;
    private WCGSOUniformRefObj _m_uRewardUnifrom;
    public WCGRewardDetailInfo(int _num, WCGSOUniformRefObj _Rewardunifrom)
    {
        _m_iNum = _num;
        _m_uRewardUnifrom = _Rewardunifrom;
    }
    /// <summary>
    /// 奖励数量
    /// </summary>
    public int Num
    {
        get
        {
            return _m_iNum;
        }
    }
    /// <summary>
    /// 奖励道具信息，可以拿道具里面的全球唯一id兑换信息
    /// </summary>
    public WCGSOUniformRefObj RewardUnifrom
    {
        get
        {
            return _m_uRewardUnifrom;
        }
    }

}
