/// <summary>
/// Tutorial condition on a player buff's remaining time. It is false when the buff is absent;
/// otherwise it holds when curLeftTime, cast to int, is within the configured range.
/// </summary>
public class TutorialBufTimeDealer: _AWCGBasicTutorialConditionDealer
{
    public override EWCGTutorialConditionType conditionType { get { return EWCGTutorialConditionType.BUF_TIME; } }

    public override bool isEnable(_AWCGBasicTutorialCondition _condition, WCGPlayerVariableVarInfo _varVariableInfo)
    {
        WCGTutorialConditionBuffTime condition = _condition as WCGTutorialConditionBuffTime;
        WCGPlayerBuffInfo bufInfo = WCGSingleton<WCGPlayerBuffMgr>.instance.getPlayerBuff(condition.BuffID);
        if (bufInfo == null)
        {
            return false;
        }
        return (condition.RangeBuffTimes.inRange((int)bufInfo.curLeftTime));
    }
}
