/*
 * Handles C_OPEN_RESTRAIN_ATTACK by opening the restrain-attack panel for a card and a panel
 * property type inside the card info window.
 */
using UnityEngine;
///////////////////////////////////////////////////////改了这里要去WCGGSMsgDecoder里改msg里的getMsg才能匹配得上
using gc_001 = ZALSALIO.p001_BasicOp;
///////////////////////////////////////////////////////改了这里要去WCGGSMsgDecoder里改msg里的getMsg才能匹配得上

public class TutorialEffClientOpenRestrainAttackDeal : WCGTutorialEffectDealer
{
    public override EWCGTutorialEffectType effectType
    {
        get
        {
            return EWCGTutorialEffectType.C_OPEN_RESTRAIN_ATTACK;
        }
    }

    public override void DealTutorialEffect(_AWCGTutorialEffectInfo _effectInfo, WCGPlayerVariableVarInfo _varVariableInfo, long _timeline)
    {
        WCGTutorialEffectOpenRestrainAttack effectInfo = _effectInfo as WCGTutorialEffectOpenRestrainAttack;
        // Unlike the card info effect, this one needs the window already shown and exits
        // otherwise. It never queues the window itself.
        if(false == WCGGGUIWndCardInfo.instance.isShow)
        {
            return;
        }
        WCGGGUIWndCardInfo.instance.openRestrainAttack(effectInfo.cardId, effectInfo.actorPanelProType);
    }
}
