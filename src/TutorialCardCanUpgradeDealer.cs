/*
 * Tutorial condition that passes the configured race id to the card manager's
 * checkHasCardCanUpdate and returns its answer unchanged. The variable info is unused.
 */
using UnityEngine;

public class TutorialCardCanUpgradeDealer : _AWCGBasicTutorialConditionDealer
{
    public override EWCGTutorialConditionType conditionType { get { return EWCGTutorialConditionType.CARD_CAN_UPGRADE; } }

    public override bool isEnable(_AWCGBasicTutorialCondition _condition, WCGPlayerVariableVarInfo _varVariableInfo)
    {
        WCGTutorialConditionCardCanUpgrade condition = _condition as WCGTutorialConditionCardCanUpgrade;
        return WCGSingleton<WCGCardInfoMgr>.instance.checkHasCardCanUpdate(condition.raceID);
    }
}
