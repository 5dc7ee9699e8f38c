/*
 * Tutorial condition that delegates to another condition. It looks up the remote effect by id and
 * evaluates that effect's own condition through the tutorial condition dispatcher.
 */
using UnityEngine;

public class TutorialCanUseRemoteEffDealer : _AWCGBasicTutorialConditionDealer
{
    public override EWCGTutorialConditionType conditionType { get { return EWCGTutorialConditionType.CAN_USE_R_EFF; } }

    public override bool isEnable(_AWCGBasicTutorialCondition _condition, WCGPlayerVariableVarInfo _varVariableInfo)
    {
        WCGTutorialConditionCanUseRomoteEff condition = _condition as WCGTutorialConditionCanUseRomoteEff;
        WCGRemoteEffectRefObj refEffObj = WCGSingleton<WCGRefCoreMgr>.instance.remoteEffectMap.getRef(condition.RemoteEffectID);
        if (refEffObj == null)
        {
            return false;
        }
        else
        {
            // The nested check receives null in place of this call's variable info.
            return WCGSingleton<WCGTutorialConditionDeal>.instance.IsEnable(refEffObj.condition, null);
        }
    }
}
