/*
 * Handles C_OPEN_CARD_INFO by queueing a card info window node for the effect's card through the
 * GUI queue manager, rather than opening the window directly.
 */
using UnityEngine;
///////////////////////////////////////////////////////改了这里要去WCGGSMsgDecoder里改msg里的getMsg才能匹配得上
using gc_001 = ZALSALIO.p001_BasicOp;
///////////////////////////////////////////////////////改了这里要去WCGGSMsgDecoder里改msg里的getMsg才能匹配得上

public class TutorialEffClientOpenCardInfoDeal : WCGTutorialEffectDealer
{
    public override EWCGTutorialEffectType effectType
    {
        get
        {
            return EWCGTutorialEffectType.C_OPEN_CARD_INFO;
        }
    }

    public override void DealTutorialEffect(_AWCGTutorialEffectInfo _effectInfo, WCGPlayerVariableVarInfo _varVariableInfo, long _timeline)
    {
        WCGTutorialEffectOpenCardInfo effectInfo = _effectInfo as WCGTutorialEffectOpenCardInfo;
        WCGCardInfo cardInfo = WCGSingleton<WCGCardInfoMgr>.instance.getCardInfo(effectInfo.cardId);
        // An unknown card ID ends the effect with no window.
        if (null == cardInfo)
        {
            return;
        }
        // If the card info window is already shown, no second node is queued.
        if(WCGGGUIWndCardInfo.instance.isShow)
        {
            return;
        }
        WCGSingleton<WCGGUIQueueMgr>.instance.AddNode(new WCGGUIWndQueueCardInfoNode(cardInfo));
    }
}
