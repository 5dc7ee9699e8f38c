/*
 * Defines an AI action that takes the skill at a 1-based position in the actor's level skillIdList
 * and hands it to WCGAIActionSkillCD.dealSkillAction_CD with level -1. It therefore approaches,
 * waits on cooldown and casts like the CD action. read parses the position from an integer string,
 * logs and returns null when parsing fails.
 */
using UnityEngine;

public class WCGAIActionSkillCDIndex : _AWCGBasicAIAction
{
    private int _m_iSkillIdx;


    public WCGAIActionSkillCDIndex()
    {
    }

    public override EWCGAIActionType actionType
    {
        get { return EWCGAIActionType.SKILL_CD_IDX; }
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

        // Positions past Count fail; position Count maps to the last list element.
        if (_m_iSkillIdx > _ai.actor.ActorLevel.skillIdList.Count)
        {
            return EWCGAIActionRes.FAIL;
        }

        // For example, position 1 with the list [500, 600] gives skill 500.
        long skillId = _ai.actor.ActorLevel.skillIdList[_m_iSkillIdx - 1];

        return WCGAIActionSkillCD.dealSkillAction_CD(_tarInfo, _ai, skillId, -1, _timeline);
    }

    public static WCGAIActionSkillCDIndex read(string _infoStr)
    {
        WCGAIActionSkillCDIndex action = new WCGAIActionSkillCDIndex();
        try
        {
            action._m_iSkillIdx = int.Parse(_infoStr);
            return action;
        }
        catch (System.Exception ex)
        {
            Debug.LogError("条件配置错误 - SKILL_IDX_CD_OK example: enum:skill_Idx Error Str: " + _infoStr);
        }

        return null;
    }
}
