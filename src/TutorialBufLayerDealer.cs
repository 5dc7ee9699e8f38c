/*
 * Tutorial condition that holds when the player has the configured buff and its layer count, cast
 * to int, falls in the configured range.
 */
using UnityEngine;

public class TutorialBufLayerDealer : _AWCGBasicTutorialConditionDealer
{
    public override EWCGTutorialConditionType conditionType { get { return EWCGTutorialConditionType.BUF_LAYER; } }

    public override bool isEnable(_AWCGBasicTutorialCondition _condition, WCGPlayerVariableVarInfo _varVariableInfo)
    {
        WCGTutorialConditionBufLayer condition = _condition as WCGTutorialConditionBufLayer;
        WCGPlayerBuffInfo bufInfo = WCGSingleton<WCGPlayerBuffMgr>.instance.getPlayerBuff(condition.BuffID);
        if (bufInfo == null)
        {
            return false;
        }
        return (condition.RangeBuffLayers.inRange((int)bufInfo.BuffLayer));
    }
}
