/*
 * Tutorial condition that counts the player's cards matching the configured quality, actor type,
 * level range and race, and holds when that count is within RangeValue.
 */
using UnityEngine;

public class TutorialCollectCardCountDealer : _AWCGBasicTutorialConditionDealer
{
    public override EWCGTutorialConditionType conditionType { get { return EWCGTutorialConditionType.COLLECT_CARD_COUNT; } }

    public override bool isEnable(_AWCGBasicTutorialCondition _condition, WCGPlayerVariableVarInfo _varVariableInfo)
    {
        WCGTutorialConditionCollectCardCount condition = _condition as WCGTutorialConditionCollectCardCount;
        return (condition.RangeValue.inRange(WCGSingleton<WCGCardInfoMgr>.instance.getQualityCardCount(condition.quality, condition.actorType, condition.Rangelevel, condition.raceId)));
    }
}
