/*
 * Shows a translated battle notice when this AI trigger fires. The text is chosen by how the
 * firing actor's team relates to the battle's SelfTeam: ally is tested first, then friend, and
 * anything else uses the enemy text. If the chosen text is null or empty, nothing is queued.
 * Otherwise the notice is built and shown inside a task handed to ALMonoTaskMgr. That task
 * translates up to two optional arguments and passes them into the translation of the main text.
 */
using System;
using GarvaFen;

public class WCGAITriggerDealerShowTxtNotice : AITriggerDealer
{
  public WCGAITriggerDealerShowTxtNotice()
  {
  }

  public override EWCGAITriggerType TriggerType
  {
    get
    {
      return EWCGAITriggerType.SHOW_TXT_NOTICE;
    }
  }

  public override void dealTrigger(WCGActorLogic _actor, _AWCGBasicAITrigger _trigger, long _timeline)
  {
    var trigger = _trigger as WCGAITriggerShowTxtNotice;
    if (trigger == null)
        return;
    // Tested first, so a team that counts as both ally and friend gets allyTxt.
    if(WCGBattleCommon.IsRelationship(_actor.BelongTeam, _AWCGGStageBattle.instance.BattleMgr.SelfTeam, WCGResCommon.WCG_C_RELATION_ALLY))
    {
        if(trigger.allyTxt != null && trigger.allyTxt.Length > 0)
        {
            ALMonoTaskMgr.instance.addMonoTask(new ALCommonActionMonoTask(new Action(() =>
            {
                // If arg2 is present, both arg1 and arg2 are translated and passed, even when arg1
                // is empty. With only arg1, one translated argument is passed. With neither, the
                // text is translated on its own.
                if(trigger.arg2 != null && trigger.arg2.Length > 0)
                {
                    string arg1Trans = WCGSingleton<WCGTextTranslate>.instance.getLanguage(trigger.arg1);
                    string arg2Trans = WCGSingleton<WCGTextTranslate>.instance.getLanguage(trigger.arg2);
                    _AWCGGStageBattle.instance.noticeTextInfo(WCGSingleton<WCGTextTranslate>.instance.getLanguage(trigger.allyTxt, arg1Trans, arg2Trans));
                }
                else if(trigger.arg1 != null && trigger.arg1.Length > 0)
                {
                    string arg1Trans = WCGSingleton<WCGTextTranslate>.instance.getLanguage(trigger.arg1);
                    _AWCGGStageBattle.instance.noticeTextInfo(WCGSingleton<WCGTextTranslate>.instance.getLanguage(trigger.allyTxt, arg1Trans));
                }
                else
                {
                    _AWCGGStageBattle.instance.noticeTextInfo(WCGSingleton<WCGTextTranslate>.instance.getLanguage(trigger.allyTxt));
                }
            })));
        }
    }
    else if(WCGBattleCommon.IsRelationship(_actor.BelongTeam, _AWCGGStageBattle.instance.BattleMgr.SelfTeam, WCGResCommon.WCG_C_RELATION_FRIEND))
    {
        // Uses the same argument rules as the ally branch, with firendTxt as the template.
        if(trigger.firendTxt != null && trigger.firendTxt.Length > 0)
        {
            ALMonoTaskMgr.instance.addMonoTask(new ALCommonActionMonoTask(new Action(() =>
            {
                if(trigger.arg2 != null && trigger.arg2.Length > 0)
                {
                    string arg1Trans = WCGSingleton<WCGTextTranslate>.instance.getLanguage(trigger.arg1);
                    string arg2Trans = WCGSingleton<WCGTextTranslate>.instance.getLanguage(trigger.arg2);
                    _AWCGGStageBattle.instance.noticeTextInfo(WCGSingleton<WCGTextTranslate>.instance.getLanguage(trigger.firendTxt, arg1Trans, arg2Trans));
                }
                else if(trigger.arg1 != null && trigger.arg1.Length > 0)
                {
                    string arg1Trans = WCGSingleton<WCGTextTranslate>.instance.getLanguage(trigger.arg1);
                    _AWCGGStageBattle.instance.noticeTextInfo(WCGSingleton<WCGTextTranslate>.instance.getLanguage(trigger.firendTxt, arg1Trans));
                }
                else
                {
                    _AWCGGStageBattle.instance.noticeTextInfo(WCGSingleton<WCGTextTranslate>.instance.getLanguage(trigger.firendTxt));
                }
            })));
        }
    }
    else
    {
        // Any relation that is neither ally nor friend uses enemyTxt, with the same argument
        // rules.
        if(trigger.enemyTxt != null && trigger.enemyTxt.Length > 0)
        {
            ALMonoTaskMgr.instance.addMonoTask(new ALCommonActionMonoTask(new Action(() =>
            {
                if(trigger.arg2 != null && trigger.arg2.Length > 0)
                {
                    string arg1Trans = WCGSingleton<WCGTextTranslate>.instance.getLanguage(trigger.arg1);
                    string arg2Trans = WCGSingleton<WCGTextTranslate>.instance.getLanguage(trigger.arg2);
                    _AWCGGStageBattle.instance.noticeTextInfo(WCGSingleton<WCGTextTranslate>.instance.getLanguage(trigger.enemyTxt, arg1Trans, arg2Trans));
                }
                else if(trigger.arg1 != null && trigger.arg1.Length > 0)
                {
                    string arg1Trans = WCGSingleton<WCGTextTranslate>.instance.getLanguage(trigger.arg1);
                    _AWCGGStageBattle.instance.noticeTextInfo(WCGSingleton<WCGTextTranslate>.instance.getLanguage(trigger.enemyTxt, arg1Trans));
                }
                else
                {
                    _AWCGGStageBattle.instance.noticeTextInfo(WCGSingleton<WCGTextTranslate>.instance.getLanguage(trigger.enemyTxt));
                }
            })));
        }
    }
  }
}
