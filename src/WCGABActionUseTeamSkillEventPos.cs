/*
 * Casts a team skill at a map cell whose x and z are computed at run time from two variable groups
 * by WCGABVariableDeal. After that it makes the same skill, cooldown and cost checks as the
 * fixed-position variant. read parses "xVariables:zVariables:skillId".
 */
using System;
using UnityEngine;

public class WCGABActionUseTeamSkillEventPos : _AWCGBasicABAction
{
    private WCGABVariableGroupObj _m_posX;
    private WCGABVariableGroupObj _m_posZ;
    private long _m_teamSkillId;

    #region implements from _AWCGBasicABAction

    public override EWCGABActionType actionType
    {
        get { return EWCGABActionType.USE_TEAM_SKILL_EVENT_POS; }
    }

    public override EWCGABActionRes dealAction(WCGAutoBattle _ab)
    {
        // 计算当前位置
        int mapPosX = Mathf.RoundToInt(WCGSingleton<WCGABVariableDeal>.instance.CalculateVariableResult(_ab, _m_posX));
        // After rounding, any value of 0 or below fails; for example 0.4 rounds to 0. x is checked
        // before z is evaluated, so a bad x skips evaluating z.
        if (mapPosX <= 0)
        {
            return EWCGABActionRes.FAIL;
        }
        int mapPosZ = Mathf.RoundToInt(WCGSingleton<WCGABVariableDeal>.instance.CalculateVariableResult(_ab, _m_posZ));
        if (mapPosZ <= 0)
        {
            return EWCGABActionRes.FAIL;
        }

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
        // Resources are checked only when the skill is not free to use.
        if (!skill.CanFreeUse() && !skill.SkillMgr.Team.ResourceMgr.OperationEnough(skill.costType, skill.reset_cost))
        {
            Debug.LogWarning("autobattle try to use team skill, but there is not enough resources.");
            return EWCGABActionRes.FAIL;
        }

        WCGSingleton<WCGBattleInteract>.instance.UseTeamSkill(_ab.Team, skill, new DLMapPos(mapPosX, mapPosZ));

        return EWCGABActionRes.DONE_SUC;
    }

    #endregion

    public static WCGABActionUseTeamSkillEventPos read(string _infoStr)
    {
        WCGABActionUseTeamSkillEventPos op = new WCGABActionUseTeamSkillEventPos();
        try
        {
            // Passed as context text to each readVariableGroup call.
            string sInfo = string.Format("WCGABActionUseTeamSkillEventPos read error: {0}", _infoStr);
            // Fields are split on every colon, so neither variable group's text can contain a
            // colon without shifting the skill id field.
            string[] infos = _infoStr.Split(':');
            op._m_posX = WCGABVariableGroupObj.readVariableGroup(infos[0], sInfo);
            op._m_posZ = WCGABVariableGroupObj.readVariableGroup(infos[1], sInfo);
            op._m_teamSkillId = long.Parse(infos[2]);
        }
        catch (Exception)
        {
            UnityEngine.Debug.LogError("条件配置错误 - USE_TEAM_SKILL example: team_skill_id:map_x:map_z Error Str: " + _infoStr);
            throw;
        }

        return op;
    }
}
