/*
 * Casts one configured team skill at a fixed map cell. It fails when the skill is missing, still
 * cooling down, or neither free nor affordable. read parses the skill id, x and z from
 * "skillId:x:z".
 */
using System;
using UnityEngine;

public class WCGABActionUseTeamSkill : _AWCGBasicABAction
{
    private long _m_teamSkillId;
    private int _m_mapPosX;
    private int _m_mapPosZ;

    #region implements from _AWCGBasicABAction

    public override EWCGABActionType actionType
    {
        get { return EWCGABActionType.USE_TEAM_SKILL; }
    }

    public override EWCGABActionRes dealAction(WCGAutoBattle _ab)
    {
        // Null means this team has no skill with the configured id.
        TeamSkillObj skill = _ab.Team.SkillMgr.GetSkill(_m_teamSkillId);
        if (skill == null)
        {
            return EWCGABActionRes.FAIL;
        }
        if (!skill.isCdEnable())
        {
            Debug.LogWarning("autobattle try to use team skill, but it is cd time.");
            return EWCGABActionRes.FAIL;
        }
        // The resource check applies only when the skill cannot be used for free; a free skill
        // goes ahead whatever the team's resources are.
        if (!skill.CanFreeUse() && !skill.SkillMgr.Team.ResourceMgr.OperationEnough(skill.costType, skill.reset_cost))
        {
            Debug.LogWarning("autobattle try to use team skill, but there is not enough resources.");
            return EWCGABActionRes.FAIL;
        }

        // The fixed coordinates are wrapped in a new DLMapPos on each call.
        WCGSingleton<WCGBattleInteract>.instance.UseTeamSkill(_ab.Team, skill, new DLMapPos(_m_mapPosX, _m_mapPosZ));

        return EWCGABActionRes.DONE_SUC;
    }

    #endregion

    public static WCGABActionUseTeamSkill read(string _infoStr)
    {
        WCGABActionUseTeamSkill op = new WCGABActionUseTeamSkill();
        try
        {
            // "7:10:20" gives skill id 7 at x 10, z 20. A missing or non-numeric field throws, and
            // the exception is logged and rethrown.
            string[] infos = _infoStr.Split(':');
            op._m_teamSkillId = long.Parse(infos[0]);
            op._m_mapPosX = int.Parse(infos[1]);
            op._m_mapPosZ = int.Parse(infos[2]);
        }
        catch (Exception)
        {
            UnityEngine.Debug.LogError("条件配置错误 - USE_TEAM_SKILL example: team_skill_id:map_x:map_z Error Str: " + _infoStr);
            throw;
        }

        return op;
    }
}
