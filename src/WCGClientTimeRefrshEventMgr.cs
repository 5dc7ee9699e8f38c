/*
 * Holds the first-win state and the daily ladder grade reward state, and keeps them in step with
 * the server's answers. Requests go out through WCGGSClientListener.sendMsgByLog. The Ret methods
 * take the answers, ignore any with a non-zero error code, and update the matching state. Only
 * first-win changes raise AcFirstWinRewardChg; grade reward changes raise no event.
 */
using System;

/// <summary>
/// The daily rewards that reset with time: the first win of the day and the daily ladder grade
/// reward, as the server last reported them.
/// </summary>
public class WCGClientTimeRefrshEventMgr : WCGSingleton<WCGClientTimeRefrshEventMgr>
{
    private TimeRefreshDailyFirstWinStateInfo _m_iDailyFirstWinInfo = new TimeRefreshDailyFirstWinStateInfo();
    private TimeRefreshDailyGradeRewardStateInfo _m_iDailyGradeRewardInfo = new TimeRefreshDailyGradeRewardStateInfo();

    /// <summary>
    /// The first-win state changed.
    /// </summary>
    public Action AcFirstWinRewardChg;

    public TimeRefreshDailyFirstWinStateInfo DailyFirstWinInfo { get { return _m_iDailyFirstWinInfo; } }
    public TimeRefreshDailyGradeRewardStateInfo DailyGradeRewardInfo { get { return _m_iDailyGradeRewardInfo; } }

    /// <summary>
    /// Asks for the first-win state again once its claimed reward has reset.
    /// </summary>
    public void CheckNeedResetDailyFirstWinInfo()
    {
        if (_m_iDailyFirstWinInfo.NeedRefresh())
        {
            WCGGSClientListener.sendMsgByLog(new OBLANOR.p003_NormalOp.OBLANOR_003_025_ReqDailyMatchFirstWinLvlReward());
        }
    }

    public void ReqFetchDailyFirstWinReward()
    {
        OBLANOR.p003_NormalOp.OBLANOR_003_026_ReqFetchDailyMatchFirstWinLvlReward req = new OBLANOR.p003_NormalOp.OBLANOR_003_026_ReqFetchDailyMatchFirstWinLvlReward();
        // The level comes from the last state the server sent, so that state should be refreshed
        // before a fetch.
        req.setLvl(_m_iDailyFirstWinInfo.Level);
        WCGGSClientListener.sendMsgByLog(req);
    }

    public void RetRefreshDailyFirstWinInfo(ZALSALIO.p003_NormalOp.ZALSALIO_003_025_RetDailyMatchFirstWinLvlReward _msg)
    {
        if (_msg.getErrCode() != 0)
        {
            return;
        }
        _m_iDailyFirstWinInfo.SetData(_msg);
        _onFirstWinChg();
    }

    public void RetFetchDailyFirstWinReward(ZALSALIO.p003_NormalOp.ZALSALIO_003_026_RetFetchDailyMatchFirstWinLvlReward _msg)
    {
        if (_msg.getErrCode() != 0)
        {
            return;
        }
        // A successful fetch marks the reward as taken locally instead of asking for the state
        // again.
        _m_iDailyFirstWinInfo.State = EWCGDailyFirstWinState.REWARDED;
        _onFirstWinChg();
    }

    public void RetRefreshDailyGradeRewardInfo(ZALSALIO.p003_NormalOp.ZALSALIO_003_023_RetDailyLadderGradeReward _msg)
    {
        if (_msg.getErrCode() == 0)
        {
            _m_iDailyGradeRewardInfo.SetData(_msg);
        }
    }

    public void RetFetchDailyGradeReward(ZALSALIO.p003_NormalOp.ZALSALIO_003_024_RetFetchDailyLadderGradeReward _msg)
    {
        if (_msg.getErrCode() == 0)
        {
            _m_iDailyGradeRewardInfo.ChgState(true);
        }
    }

    private void _onFirstWinChg()
    {
        // The null check lets a change happen with no listeners attached, without throwing.
        if (AcFirstWinRewardChg != null)
        {
            AcFirstWinRewardChg();
        }
    }
}
