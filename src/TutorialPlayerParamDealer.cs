/*
 * Tutorial condition that reads the player parameter named by ParamType from playerInfo, casts it
 * to int, and holds when the result lies within RangeValue.
 */
using UnityEngine;

public class TutorialPlayerParamDealer : _AWCGBasicTutorialConditionDealer
{
    public override EWCGTutorialConditionType conditionType { get { return EWCGTutorialConditionType.PLAYER_PARAM; } }

    public override bool isEnable(_AWCGBasicTutorialCondition _condition, WCGPlayerVariableVarInfo _varVariableInfo)
    {
        WCGTutorialConditionPlayerParam condition = _condition as WCGTutorialConditionPlayerParam;
        return (condition.RangeValue.inRange((int)WCGSingleton<WCGPlayerMgr>.instance.playerInfo[condition.ParamType]));
    }
}
