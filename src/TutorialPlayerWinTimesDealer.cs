/*
 * Tutorial condition for WIN_TIMES_REACH whose isEnable returns false for every condition and
 * variable info.
 */
using UnityEngine;

public class TutorialPlayerWinTimesDealer : _AWCGBasicTutorialConditionDealer
{
    public override EWCGTutorialConditionType conditionType { get { return EWCGTutorialConditionType.WIN_TIMES_REACH; } }

    public override bool isEnable(_AWCGBasicTutorialCondition _condition, WCGPlayerVariableVarInfo _varVariableInfo)
    {
        return false;
    }
}
