using System;
using UnityEngine;

public class WCGABActionUseHeroSkill : _AWCGBasicABAction
{
    private long _m_actorId;
    private int _m_mapPosX;
    private int _m_mapPosZ;

    #region implements from _AWCGBasicABAction

    public override EWCGABActionType actionType
    {
        get { return EWCGABActionType.USE_HERO_SKILL; }
    }

    public override EWCGABActionRes dealAction(WCGAutoBattle _ab)
    {
        // Returns null when the team has no hero with this id, which makes the action fail.
        WCGActorHeroMgr.WCGActorHeroInfo hero = _ab.Team.heroMgr.getActorHeroInfo(_m_actorId);
        if (hero == null)
        {
            return EWCGABActionRes.FAIL;
        }

        // No cooldown or resource check is made here; the request is passed straight to
        // WCGBattleInteract.
        WCGSingleton<WCGBattleInteract>.instance.UseHeroSkill(_ab.Team, hero, _m_mapPosX, _m_mapPosZ);
        return EWCGABActionRes.DONE_SUC;
    }

    #endregion

    public static WCGABActionUseHeroSkill read(string _infoStr)
    {
        WCGABActionUseHeroSkill op = new WCGABActionUseHeroSkill();
        try
        {
            // "1001:12:34" gives actor id 1001, x 12 and z 34. Fewer than three fields throws, and
            // the exception is logged and rethrown.
            string[] infos = _infoStr.Split(':');
            op._m_actorId = long.Parse(infos[0]);
            op._m_mapPosX = int.Parse(infos[1]);
            op._m_mapPosZ = int.Parse(infos[2]);
        }
        catch (Exception)
        {
            UnityEngine.Debug.LogError("条件配置错误 - USE_HERO_SKILL example: act_id:map_x:map_z Error Str: " + _infoStr);
            throw;
        }

        return op;
    }
}
