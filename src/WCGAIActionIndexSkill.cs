/*
 * Defines an AI action that casts the skill at a 1-based position in the actor's level
 * skillIdList. It hands range checks, approach movement and casting to
 * WCGAIActionSkill.dealSkillAction with level -1. read takes the position as a plain integer
 * string.
 */
using UnityEngine;

public class WCGAIActionIndexSkill : _AWCGBasicAIAction
{
    private int _m_iSkillIdx;


    public WCGAIActionIndexSkill()
    {
    }

    public override EWCGAIActionType actionType
    {
        get { return EWCGAIActionType.SKILL_IDX; }
    }

    public override bool needShowEnemyView
    {
        get { return true; }
    }

    protected override EWCGAIActionRes _dealAction(_AWCGAIBasicTarInfo _tarInfo, WCGActorAI _ai, long _timeline)
    {
        if (_tarInfo == null || !_tarInfo.enable(_ai))
        {
            return EWCGAIActionRes.FAIL;
        }

        // The position is 1-based: a value equal to Count still passes and reads the last element
        // at Count - 1.
        if (_m_iSkillIdx > _ai.actor.ActorLevel.skillIdList.Count)
        {
            return EWCGAIActionRes.FAIL;
        }

        // With skillIdList [11, 22, 33] and position 2, skillId is 22.
        long skillId = _ai.actor.ActorLevel.skillIdList[_m_iSkillIdx - 1];

        return WCGAIActionSkill.dealSkillAction(_tarInfo, _ai, skillId, -1, _timeline);
    }

    public static WCGAIActionIndexSkill read(string _infoStr)
    {
        WCGAIActionIndexSkill action = new WCGAIActionIndexSkill();
        try
        {
            action._m_iSkillIdx = int.Parse(_infoStr);
            return action;
        }
        catch (System.Exception ex)
        {
            // A malformed string is logged with its raw text and read falls through to return null
            // instead of an action.
            Debug.LogError("条件配置错误 - SKILL_IDX_CD_OK example: enum:skill_Idx Error Str: " + _infoStr);
        }

        return null;
    }
}
