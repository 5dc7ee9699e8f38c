using UnityEngine;

/// <summary>
/// True once the configured function type has been unlocked for the player.
/// </summary>
public class TutorialUnlockFunc : _AWCGBasicTutorialConditionDealer
{
    public override EWCGTutorialConditionType conditionType { get { return EWCGTutorialConditionType.UNLOCK_FUNC; } }

    public override bool isEnable(_AWCGBasicTutorialCondition _condition, WCGPlayerVariableVarInfo _varVariableInfo)
    {
        WCGTutorialConditionUnlockFunc condition = _condition as WCGTutorialConditionUnlockFunc;
        return WCGSingleton<WCGUnlockFuncMgr>.instance.isUnlock(condition.funcType);
    }
}
