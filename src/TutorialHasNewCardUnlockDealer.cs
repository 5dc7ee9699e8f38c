/// <summary>
/// Tutorial condition that returns the card manager's checkHasNewCardUnlock answer for the
/// configured race id. The variable info argument is not read.
/// </summary>
public class TutorialHasNewCardUnlockDealer: _AWCGBasicTutorialConditionDealer
{
    public override EWCGTutorialConditionType conditionType { get { return EWCGTutorialConditionType.CARD_NEW_UNLOCK; } }

    public override bool isEnable(_AWCGBasicTutorialCondition _condition, WCGPlayerVariableVarInfo _varVariableInfo)
    {
        WCGTutorialConditionCardIsNewUnlock condition = _condition as WCGTutorialConditionCardIsNewUnlock;
        return WCGSingleton<WCGCardInfoMgr>.instance.checkHasNewCardUnlock(condition.raceID);
    }
}
