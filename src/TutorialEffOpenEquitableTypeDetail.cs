/*
 * Handles OPEN_EQUIT_TYPE_DETAIL by broadcasting an OPEN_EQUITABLE_TYPE_DETAIL window message
 * whose only argument is the effect's arena type. No lookup or check is done here.
 */
using UnityEngine;


public class TutorialEffOpenEquitableTypeDetail : WCGTutorialEffectDealer
{
    public override EWCGTutorialEffectType effectType
    {
        get
        {
            return EWCGTutorialEffectType.OPEN_EQUIT_TYPE_DETAIL;
        }
    }

    public override void DealTutorialEffect(_AWCGTutorialEffectInfo _effectInfo, WCGPlayerVariableVarInfo _varVariableInfo, long _timeline)
    {
        WCGTutorialEffectTutorialOpenEquitArenaTypeDetail effectInfo = _effectInfo as WCGTutorialEffectTutorialOpenEquitArenaTypeDetail;
        WinMsg.SendMsg(WinMsgType.OPEN_EQUITABLE_TYPE_DETAIL,
                        new object[]{effectInfo.equitableArenaType});
    }
}
