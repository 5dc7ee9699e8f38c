/*
 * Handles C_USE_R_EFF by building a deal-remote-effect request from 0 and the effect's remote
 * effect ID, then sending it through the client listener's logging send.
 */
using UnityEngine;
///////////////////////////////////////////////////////改了这里要去WCGGSMsgDecoder里改msg里的getMsg才能匹配得上
using gc_001 = ZALSALIO.p001_BasicOp;
///////////////////////////////////////////////////////改了这里要去WCGGSMsgDecoder里改msg里的getMsg才能匹配得上

public class TutorialEffClientUseRemoteEffect : WCGTutorialEffectDealer
{
    public override EWCGTutorialEffectType effectType
    {
        get
        {
            return EWCGTutorialEffectType.C_USE_R_EFF;
        }
    }

    public override void DealTutorialEffect(_AWCGTutorialEffectInfo _effectInfo, WCGPlayerVariableVarInfo _varVariableInfo, long _timeline)
    {
        WCGTutorialEffectClientUseRemoteEffect effectInfo = _effectInfo as WCGTutorialEffectClientUseRemoteEffect;
        // The message is built and sent in one step, with no local check on the ID.
        WCGGSClientListener.sendMsgByLog(WCGGSWriter_001_BasicOp.make_007_ReqDealRemoteEffecto(0, effectInfo.RemoteEffectID));
    }
}
