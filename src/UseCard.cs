/*
 * Selects a card in the team window for a tutorial step. The card id is resolved through the card
 * info manager, and an unknown id logs an error and stops. The selection is made only while the
 * team window exists and is shown; otherwise the step has no effect.
 */
using UnityEngine;

public class UseCard : WCGTutorialEffectDealer
{
    public UseCard()
    {
    }
    public override EWCGTutorialEffectType effectType
    {
        get
        {
            return EWCGTutorialEffectType.USE_CARD;
        }
    }
    //
    public override void DealTutorialEffect(_AWCGTutorialEffectInfo _effectInfo, long _timeline)
    {
        WCGTutorialEffectTutorialUseCard _effect = _effectInfo as WCGTutorialEffectTutorialUseCard;
        if (_effect == null)
        {
            return;
        }

        WCGCardInfo cardInfo = WCGSingleton<WCGCardInfoMgr>.instance.getCardInfo(_effect.cardId);
        if (cardInfo==null)
        {
            Debug.LogError(string.Format("找不到cardId为{0}的卡牌。", _effect.cardId));
            return;
        }

        if ((WCGGGUIWndTeam.instance!=null) && (WCGGGUIWndTeam.instance.isShow))
        {
            WCGGGUIWndTeam.instance.setActorSelect(cardInfo, true);
        }

        
    }
}
