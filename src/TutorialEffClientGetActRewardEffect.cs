/*
 * Handles C_GET_ACT_REW by asking the activity manager to mark the effect's activity ID and step
 * as done, with 0 as the third argument.
 */
using UnityEngine;
///////////////////////////////////////////////////////改了这里要去WCGGSMsgDecoder里改msg里的getMsg才能匹配得上
using gc_001 = ZALSALIO.p001_BasicOp;
///////////////////////////////////////////////////////改了这里要去WCGGSMsgDecoder里改msg里的getMsg才能匹配得上

public class TutorialEffClientGetActRewardEffect : WCGTutorialEffectDealer
{
    public override EWCGTutorialEffectType effectType
    {
        get
        {
            return EWCGTutorialEffectType.C_GET_ACT_REW;
        }
    }

    public override void DealTutorialEffect(_AWCGTutorialEffectInfo _effectInfo, WCGPlayerVariableVarInfo _varVariableInfo, long _timeline)
    {
        WCGTutorialEffectClientGetActRewardEffect effInfo = _effectInfo as WCGTutorialEffectClientGetActRewardEffect;
        // Nothing is checked locally, and the activity and step go straight into the request.
        WCGSingleton<WCGActivityMgr>.instance.reqActivityDone(effInfo.ActiveteID, effInfo.ActiveteStep, 0);
    }
}
