/*
 * Casts every hero skill the team can use right now. Each cast is aimed at the target that the
 * hero's skill target info selects through the hero's AI. The action succeeds if at least one
 * skill was cast and fails otherwise.
 */
using System;
using UnityEngine;

public class WCGABActionUseHeroSkillAvailable : _AWCGBasicABAction
{
    /// <summary>
    /// A per-call flag: reset at the start of dealAction and set once any hero casts.
    /// </summary>
    private bool isRelease = false;
    #region implements from _AWCGBasicABAction

    public override EWCGABActionType actionType
    {
        get { return EWCGABActionType.USE_HERO_SKILL_AVAILABLE; }
    }

    public override EWCGABActionRes dealAction(WCGAutoBattle _ab)
    {
        isRelease = false;
        for (int i = 0; i < _ab.Team.heroMgr.Count; ++i)
        {
            WCGActorHeroMgr.WCGActorHeroInfo hero = _ab.Team.heroMgr[i];
            if (hero.canUseHeroSkill())
            {
                // A hero whose target selection returns null is skipped, and the loop carries on
                // with the other heroes.
                _AWCGAIBasicTarInfo heroTar = hero.heroSkillTarInfo.selectTar(hero.actorLogic.AI, 0);
                if (heroTar != null)
                {
                    WCGSingleton<WCGBattleInteract>.instance.UseHeroSkill(_ab.Team, hero, heroTar.tarPos);
                    isRelease = true;
                }
            }
        }
        if (isRelease)
        {
            return EWCGABActionRes.DONE_SUC;
        }
        return EWCGABActionRes.FAIL;
    }

    #endregion

    public static WCGABActionUseHeroSkillAvailable read(string _infoStr)
    {
        // No parameters are read, and the string is ignored.
        WCGABActionUseHeroSkillAvailable op = new WCGABActionUseHeroSkillAvailable();
        try
        {
        }
        catch (Exception)
        {
            UnityEngine.Debug.LogError("条件配置错误 - USE_HERO_SKILL_AVAILABLE example: act_id:map_x:map_z Error Str: " + _infoStr);
            throw;
        }

        return op;
    }
}
