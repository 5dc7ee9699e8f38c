/*
 * Static builders for activity and achievement request messages in OBLANOR.p016_ActivityOp; each
 * copies its arguments unchanged into a new message and returns it.
 */
using UnityEngine;
public static class WCGGSWriter_016_ActivityOp
{
    public static OBLANOR.p016_ActivityOp.OBLANOR_016_001_ReqActivityData make_001_ReqActivityData()
    {
        OBLANOR.p016_ActivityOp.OBLANOR_016_001_ReqActivityData _msg = new OBLANOR.p016_ActivityOp.OBLANOR_016_001_ReqActivityData();
        return _msg;
    }

    /// <summary>
    /// _doneTimes is written with setDoneTime. The step and the done count are ints, while the
    /// activity id is a long.
    /// </summary>
    public static OBLANOR.p016_ActivityOp.OBLANOR_016_003_ReqActivityDone make_003_ReqActivityDone(long _activityId, int _step, int _doneTimes)
    {
        OBLANOR.p016_ActivityOp.OBLANOR_016_003_ReqActivityDone _msg = new OBLANOR.p016_ActivityOp.OBLANOR_016_003_ReqActivityDone();
        _msg.setActivityId(_activityId);
        _msg.setStep(_step);
        _msg.setDoneTime(_doneTimes);
        return _msg;
    }

    public static OBLANOR.p016_ActivityOp.OBLANOR_016_011_ReqAchieveData make_011_ReqAchieveData()
    {
        OBLANOR.p016_ActivityOp.OBLANOR_016_011_ReqAchieveData _msg = new OBLANOR.p016_ActivityOp.OBLANOR_016_011_ReqAchieveData();
        return _msg;
    }

    /// <summary>
    /// Same shape as 003, but without a done count.
    /// </summary>
    public static OBLANOR.p016_ActivityOp.OBLANOR_016_013_ReqAchieveDone make_013_ReqAchieveDone(long _achieveId, int _step)
    {
        OBLANOR.p016_ActivityOp.OBLANOR_016_013_ReqAchieveDone _msg = new OBLANOR.p016_ActivityOp.OBLANOR_016_013_ReqAchieveDone();
        _msg.setAchieveId(_achieveId);
        _msg.setStep(_step);
        return _msg;
    }}
