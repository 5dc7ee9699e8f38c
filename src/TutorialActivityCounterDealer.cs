/*
 * Tutorial condition that holds when the configured activity's counter lies in RangeValue. The
 * counter is cast to int before the range test.
 */
using UnityEngine;

public class TutorialActivityCounterDealer : _AWCGBasicTutorialConditionDealer
{
    public override EWCGTutorialConditionType conditionType { get { return EWCGTutorialConditionType.ACTIVITY_COUNTER; } }

    public override bool isEnable(_AWCGBasicTutorialCondition _condition, WCGPlayerVariableVarInfo _varVariableInfo)
    {
        WCGTutorialConditionActivityCounter condition = _condition as WCGTutorialConditionActivityCounter;
        WCGActivityInfo info = WCGSingleton<WCGActivityMgr>.instance.getActivityInfo(condition.activityId);
        if (info == null)
        {
            Debug.LogError("找不到配置的对应的活动数据, 条件配置的活动id： " + condition.activityId);
            return false;
        }
        return (condition.RangeValue.inRange((int)info.counter));
    }
}
