/// <summary>
/// Tutorial condition that holds when the configured activity's current step is in the REACH state.
/// A missing activity or a missing current step makes it false before the state is read.
/// </summary>
public class TutorialCanGetActRewDealer : _AWCGBasicTutorialConditionDealer
{
    public override EWCGTutorialConditionType conditionType { get { return EWCGTutorialConditionType.C_CAN_GET_ACT_REW; } }

    public override bool isEnable(_AWCGBasicTutorialCondition _condition, WCGPlayerVariableVarInfo _varVariableInfo)
    {
        WCGTutorialConditionCanGetActRew condition = _condition as WCGTutorialConditionCanGetActRew;
        WCGActivityInfo actInfo = WCGSingleton<WCGActivityMgr>.instance.getActivityInfo(condition.ActiviteID);
        if (actInfo == null || actInfo.curStepInfo == null)
        {
            return false;
        }
        return actInfo.curStepInfo.state == EWCGActivityState.REACH;
    }
}
