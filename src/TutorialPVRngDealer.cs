/*
 * Tutorial condition that tests one player value against a configured range, picking the value by
 * PVRngType. The choices are the task count, the TASK_SWITCH_NUM player parameter, the summon
 * stone count, and total achievement points.
 */
using System;

public class TutorialPVRngDealer : _AWCGBasicTutorialConditionDealer
{
    public override EWCGTutorialConditionType conditionType { get { return EWCGTutorialConditionType.P_V_RNG; } }

    public override bool isEnable(_AWCGBasicTutorialCondition _condition, WCGPlayerVariableVarInfo _varVariableInfo)
    {
        WCGTutorialConditionPVRng condition = _condition as WCGTutorialConditionPVRng;
        if (condition.PVRngType == EWCGTutorialConPVRngType.TASK_C)
        {
            // Values cast with (int) lose any fractional part before the range test.
            return (condition.Range.inRange((int)WCGSingleton<WCGTaskMgr>.instance.taskCount));
        }
        else if (condition.PVRngType == EWCGTutorialConPVRngType.DAILY_T_RESET_T)
        {
            return (condition.Range.inRange((int)WCGSingleton<WCGPlayerMgr>.instance.playerInfo[EWCGPlayerParam.TASK_SWITCH_NUM]));
        }
        else if (condition.PVRngType == EWCGTutorialConPVRngType.SUMMON_C)
        {
            return (condition.Range.inRange(WCGSingleton<SummonStoneMgr>.instance.StoneCount()));
        }
        else if (condition.PVRngType == EWCGTutorialConPVRngType.ACHIEVE_P)
        {
            return (condition.Range.inRange(WCGSingleton<WCGAchieveMgr>.instance.getAllAchievePoint()));
        }
        // Any other PVRngType is treated as unmet.
        return false;
    }
}
