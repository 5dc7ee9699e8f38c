/*
 * Tutorial condition that holds when the configured achievement's counter lies in the configured
 * range. The counter is cast to int before the range test.
 */
using UnityEngine;

public class TutorialAchieveCounterDealer : _AWCGBasicTutorialConditionDealer
{
    public override EWCGTutorialConditionType conditionType { get { return EWCGTutorialConditionType.ACHIEVE_COUNTER; } }

    public override bool isEnable(_AWCGBasicTutorialCondition _condition, WCGPlayerVariableVarInfo _varVariableInfo)
    {
        WCGTutorialConditionAchieveCounter condition = _condition as WCGTutorialConditionAchieveCounter;
        WCGAchieveInfo info = WCGSingleton<WCGAchieveMgr>.instance.getAchimentInfo(condition.AchieveId);
        if (info == null)
        {
            Debug.LogError("找不到配置的对应的成就数据, 条件配置的活动id： " + condition.AchieveId);
            return false;
        }
        return (condition.RangeValue.inRange((int)info.Counter));
    }
}
