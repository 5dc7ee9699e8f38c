/*
 * Holds client state for two daily rewards that are refreshed on a server timer: a ladder-grade
 * reward and a first-win reward. Each SetData copies a server reply and stamps the server time
 * divided by 1000, the same unit as the getLeftSeconds count it stores. NeedRefresh then compares
 * the time elapsed since that stamp with the stored count. CanFetch also checks the grade
 * reference table.
 */
using UnityEngine;
using gc_001 = ZALSALIO.p001_BasicOp;
using cg_001 = OBLANOR.p001_BasicOp;
using gc_003 = ZALSALIO.p003_NormalOp;
using cg_003 = OBLANOR.p003_NormalOp;
using GarvaFen;

public class TimeRefreshDailyGradeRewardStateInfo
{
    public TimeRefreshDailyGradeRewardStateInfo()
    {
        // With these defaults, CanFetch returns false until SetData runs, because isFetch is true
        // and gradeId is -1.
        isFetch = true;
        gradeId = -1;
        resetCD = 0;
        resetBeginTime = 0;
    }

    public int GradeId
    {
        get
        {
            return gradeId;
        }
    }

    public bool CanFetch()
    {
        if (true == isFetch || gradeId <= 0)
        {
            return false;
        }

        WCGGradesRefObj refGrade = WCGSingleton<WCGRefCoreMgr>.instance.gradesMap.getRef(gradeId);
        if (null == refGrade)
        {
            return false;
        }

        // A grade whose reference row has daily_reward_id 0 has no reward to fetch.
        return 0 != refGrade.daily_reward_id;
    }

    public void SetData(gc_003.ZALSALIO_003_023_RetDailyLadderGradeReward _msg)
    {
        isFetch = 1 == _msg.getIsFetch();
        gradeId = _msg.getGrade();
        resetCD = _msg.getLeftSeconds();
        resetBeginTime = WCGFpsAndPingMgr.instance.serverTimeTag / 1000;
    }

    public bool NeedRefresh()
    {
        // For example, with resetCD 60 stamped at 1000, a call at 1061 gives an elapsed time of 61
        // > 60 and returns true, while at 1060 it returns false.
        return resetCD < ((WCGFpsAndPingMgr.instance.serverTimeTag / 1000) - resetBeginTime);
    }

    public void ChgState(bool _isFetch)
    {
        isFetch = _isFetch;
    }

    private bool isFetch;
    private int gradeId;
    private long resetCD;
    private long resetBeginTime;
}

public class TimeRefreshDailyFirstWinStateInfo
{
    public TimeRefreshDailyFirstWinStateInfo()
    {
        _m_eState = EWCGDailyFirstWinState.NONE;
        _m_lLevel = 0;
        resetCD = 0;
        resetBeginTime = 0;
    }

    public EWCGDailyFirstWinState State
    {
        get{return _m_eState;}
        set{_m_eState = value;}
    }

    public long Level
    {
        get { return _m_lLevel; }
    }



    public void SetData(gc_003.ZALSALIO_003_025_RetDailyMatchFirstWinLvlReward _msg)
    {
        _m_eState = (EWCGDailyFirstWinState)_msg.getState();
        _m_lLevel = _msg.getFinishLvl();

        resetCD = _msg.getLeftSeconds();
        resetBeginTime = WCGFpsAndPingMgr.instance.serverTimeTag / 1000;
    }

    public bool NeedRefresh()
    {
        // Only the REWARDED state can need a refresh. Every other state returns false whatever the
        // elapsed time.
        return EWCGDailyFirstWinState.REWARDED == _m_eState && resetCD < ((WCGFpsAndPingMgr.instance.serverTimeTag / 1000) - resetBeginTime);
    } 

    private EWCGDailyFirstWinState _m_eState;
    private long _m_lLevel;

    private long resetCD;
    private long resetBeginTime;
}
