/*
 * Holds the timing for three tip displays shown over an actor: a clock, a timeline and a
 * skill-release indicator. Each has a show flag, a start time and an end time. The show methods
 * set these as start plus duration, and the discard methods reset them to false and 0. The
 * progress getters map a time onto that span and clamp the result to [0,1]. Only the clock and
 * timeline fields travel through the protocol object. The skill-release fields, rolling type and
 * extra show time stay local, and times are in milliseconds, as setExtraShowTime scales seconds by
 * 1000.
 */
using ZALSALIO;
using ZALSALIO.p010_BattleOp;

public class WCGActorTipInfo
{
    bool                           _m_bNeedShowClock;
    long                           _m_lShowClockTime;
    long                           _m_lEndClockTime;

    bool                           _m_bNeedShowTimeline;
    long                           _m_lShowTimelineTime;
    long                           _m_lEndTimelineTime;


    bool                           _m_bNeedShowSKillRelease;
    long                           _m_lShowSkillReleaseTime;
    long                           _m_lEndSkillReleaseTime;
    /// <summary>
    /// Set only by showSkillReleaseTip; discardSkillReleaseTip leaves it unchanged.
    /// </summary>
    EWCGSkillRollingTimeType _m_eRollingTimeType;
    /// <summary>
    /// Only the endSkillReleaseTime getter adds this. The progress and countdown methods read the
    /// raw end field without it.
    /// </summary>
    long _m_lExtraShowTime;

    public WCGActorTipInfo()
    {
        _m_bNeedShowClock           = false;
        _m_lShowClockTime           = 0;
        _m_lEndClockTime            = 0;

        _m_bNeedShowTimeline        = false;
        _m_lShowTimelineTime        = 0;
        _m_lEndTimelineTime         = 0;

        _m_bNeedShowSKillRelease    = false;
        _m_lShowSkillReleaseTime    = 0;
        _m_lEndSkillReleaseTime     = 0;

        _m_eRollingTimeType = EWCGSkillRollingTimeType.NONE;

        _m_lExtraShowTime = 0;
    }

    /// <summary>
    /// This copies only the clock and timeline fields. The skill-release fields and extra time keep
    /// their type defaults instead of the explicit values set by the parameterless constructor.
    /// </summary>
    public WCGActorTipInfo(ZALSALIO_010_002_Iner_ActorTipInfo _info)
    {

        _m_bNeedShowClock           = _info.getNeedShowClock();
        _m_lShowClockTime           = _info.getShowClockTime();
        _m_lEndClockTime            = _info.getEndClockTime();
                                    
        _m_bNeedShowTimeline        = _info.getNeedShowTimeline();
        _m_lShowTimelineTime        = _info.getShowTimelineTime();
        _m_lEndTimelineTime         = _info.getEndTimelineTime();
    }

    public bool needShowClock
    {
        get { return _m_bNeedShowClock; }
    }

    public long showClockTime
    {
        get { return _m_lShowClockTime; }
    }

    public long endClockTime
    {
        get { return _m_lEndClockTime; }
    }

    public bool needShowTimeline
    {
        get { return _m_bNeedShowTimeline; }
    }

    public long showTimelineTime
    {
        get { return _m_lShowTimelineTime; }
    }

    public long endTimelineTime
    {
        get { return _m_lEndTimelineTime; }
    }

    public bool needShowSkillRelease
    {
        get { return _m_bNeedShowSKillRelease; }
    }

    public long showSkillReleaseTime
    {
        get { return _m_lShowSkillReleaseTime; }
    }

    public long endSkillReleaseTime
    {
        // Example: a raw end of 8000 with 1.5 s of extra time reads as 9500.
        get { return _m_lEndSkillReleaseTime + _m_lExtraShowTime; }
    }

    public EWCGSkillRollingTimeType RollingTimeType
    {
        get { return _m_eRollingTimeType; }
    }

    //秒
    public void setExtraShowTime(float _time)
    {
        // The cast truncates toward zero, so 1.5 gives 1500 and 0.0004 gives 0.
        _m_lExtraShowTime = (long)(_time * 1000);
    }

    public float getClockProcess(double _time)
    {
        // Example: start 1000, end 3000, time 2000 gives 1000/2000 = 0.5. After a discard, start
        // and end are both 0, so the divisor is 0. Float division then gives an infinity, which
        // clamps to 0 or 1, or NaN at time 0, which neither clamp catches.
        float res = (float)(_time - _m_lShowClockTime) / (_m_lEndClockTime - _m_lShowClockTime);
        if (res < 0)
        {
            return 0;
        }
        if (res > 1)
        {
            return 1;
        }
        return res;
    }

    public float getTimelineProcess(double _time)
    {
        // Same mapping as the clock, over the timeline's start and end.
        float res = (float)(_time - _m_lShowTimelineTime) / (_m_lEndTimelineTime - _m_lShowTimelineTime);
        if (res < 0)
        {
            return 0;
        }
        if (res > 1)
        {
            return 1;
        }
        return res;
    }

    //滚动型 小于0时会停止在0
    public float getSkillReleaseShowProcess(double _time)
    {
        // Uses the raw end field, so extra show time does not stretch this progress.
        float res = (float)(_time - _m_lShowSkillReleaseTime) / (_m_lEndSkillReleaseTime - _m_lShowSkillReleaseTime);
        if (res < 0)
        {
            return 0;
        }
        if (res > 1)
        {
            return 1;
        }
        return res;
    }

    //倒计时型
    public float getSkillReleaseShowNum(double _time)
    {
        // Remaining milliseconds to the raw end, not clamped. Example: end 5000 at time 3200 gives
        // 1800, and at time 6000 gives -1000.
        return (_m_lEndSkillReleaseTime - (float)_time);
    }


    /// <summary>
    /// _time 多长时间
    /// _timeline 开始时间
    /// </summary>
    public void showClockTip(long _time, long _timeline)
    {
        // Example: showClockTip(2000, 10000) sets start 10000 and end 12000.
        _m_bNeedShowClock = true;
        _m_lShowClockTime = _timeline;
        _m_lEndClockTime = _m_lShowClockTime + _time;
    }

    public void discardClockTip()
    {
        _m_bNeedShowClock = false;
        _m_lShowClockTime = 0;
        _m_lEndClockTime = 0;
    }

    public void showTimelineTip(long _time, long _timeline)
    {
        // Same layout as the clock: the start is _timeline and the end is _timeline plus _time.
        _m_bNeedShowTimeline = true;
        _m_lShowTimelineTime = _timeline;
        _m_lEndTimelineTime = _m_lShowTimelineTime + _time;
    }

    public void discardTimelineTip()
    {
        _m_bNeedShowTimeline = false;
        _m_lShowTimelineTime = 0;
        _m_lEndTimelineTime = 0;
    }

    public void showSkillReleaseTip(long _time, long _timeline, EWCGSkillRollingTimeType _skillRollingTimeType)
    {
        // A NONE type leaves all skill-release state as it was, including any tip already showing.
        if (_skillRollingTimeType == EWCGSkillRollingTimeType.NONE)
        {
            return;
        }
        _m_bNeedShowSKillRelease = true;
        _m_lShowSkillReleaseTime = _timeline;
        _m_lEndSkillReleaseTime = _m_lShowSkillReleaseTime + _time;
        _m_eRollingTimeType = _skillRollingTimeType;
    }

    public void discardSkillReleaseTip()
    {
        // The rolling type and extra show time survive a discard and still apply to the next show.
        _m_bNeedShowSKillRelease = false;
        _m_lShowSkillReleaseTime = 0;
        _m_lEndSkillReleaseTime = 0;
    }

    public void fromProtocol(ZALSALIO_010_002_Iner_ActorTipInfo _info)
    {
        // This overwrites the clock and timeline state, but the skill-release state is not
        // touched.
        _m_bNeedShowClock = _info.getNeedShowClock();
        _m_lShowClockTime = _info.getShowClockTime();
        _m_lEndClockTime = _info.getEndClockTime();

        _m_bNeedShowTimeline = _info.getNeedShowTimeline();
        _m_lShowTimelineTime = _info.getShowTimelineTime();
        _m_lEndTimelineTime = _info.getEndTimelineTime();
    }

    public void toProtocol(ZALSALIO_010_002_Iner_ActorTipInfo _info)
    {
        // Only the clock and timeline state is written out.
        _info.setNeedShowClock(_m_bNeedShowClock);
        _info.setShowClockTime(_m_lShowClockTime);
        _info.setEndClockTime(_m_lEndClockTime);

        _info.setNeedShowTimeline(_m_bNeedShowTimeline);
        _info.setShowTimelineTime(_m_lShowTimelineTime);
        _info.setEndTimelineTime(_m_lEndTimelineTime);
    }
}
