/*
 * Handles C_OPEN_CARD_SKILL_TIP by opening the tip for the given card and skill reference inside
 * the card skill window.
 */
using UnityEngine;
///////////////////////////////////////////////////////改了这里要去WCGGSMsgDecoder里改msg里的getMsg才能匹配得上
using gc_001 = ZALSALIO.p001_BasicOp;
///////////////////////////////////////////////////////改了这里要去WCGGSMsgDecoder里改msg里的getMsg才能匹配得上

public class TutorialEffClientOpenCardSkillTipDeal : WCGTutorialEffectDealer
{
    public override EWCGTutorialEffectType effectType
    {
        get
        {
            return EWCGTutorialEffectType.C_OPEN_CARD_SKILL_TIP;
        }
    }

    public override void DealTutorialEffect(_AWCGTutorialEffectInfo _effectInfo, WCGPlayerVariableVarInfo _varVariableInfo, long _timeline)
    {
        WCGTutorialEffectOpenCardSkillTip effectInfo = _effectInfo as WCGTutorialEffectOpenCardSkillTip;
        // The tip opens only inside a skill window that is already shown. If that window is hidden
        // the effect does nothing, and it never opens the window itself.
        if(false == WCGGGUIWndCardInfoSkill.instance.isShow)
        {
            return;
        }

        WCGGGUIWndCardInfoSkill.instance.openCardSkillTip(effectInfo.cardId, effectInfo.skillRefId);
    }
}
