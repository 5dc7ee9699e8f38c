/*
 * Tutorial condition that asks the equitable arena manager whether the arena type in
 * quitableArenaType is free, and returns that answer as is. The variable info is unused.
 */
using UnityEngine;

public class TutorialEquitableArenaFreeDealer : _AWCGBasicTutorialConditionDealer
{
    public override EWCGTutorialConditionType conditionType { get { return EWCGTutorialConditionType.EQUITABLE_FREE; } }

    public override bool isEnable(_AWCGBasicTutorialCondition _condition, WCGPlayerVariableVarInfo _varVariableInfo)
    {
        WCGTutorialConditionEquitableArenaFree condition = _condition as WCGTutorialConditionEquitableArenaFree;
        return WCGSingleton<WCGEquitableArenaMgr>.instance.isFreeWithType(condition.quitableArenaType);
    }
}
