/*
 * Defines an AI action like WCGAIActionSkill, whose shared routine dealSkillAction_CD also checks
 * the skill's cooldown before casting. Target checks, skill lookup, reach and approach movement
 * follow the same steps and results. WCGAIActionSkillCDIndex and the DEFAULT_ATK_OK special action
 * reuse the routine. read parses "skillId" or "skillId:level".
 */
using UnityEngine;

public class WCGAIActionSkillCD : _AWCGBasicAIAction
{
    private long _m_lSkillID;
    private int _m_iLevel;

    public WCGAIActionSkillCD()
    {
        _m_lSkillID = 0;
        // -1 is kept when the config omits a level and is passed to GetCastSkillInfo unchanged.
        _m_iLevel = -1;
    }

    public override EWCGAIActionType actionType
    {
        get { return EWCGAIActionType.SKILL_CD; }
    }

    public override bool needShowEnemyView
    {
        get { return true; }
    }

    protected override EWCGAIActionRes _dealAction(_AWCGAIBasicTarInfo _tarInfo, WCGActorAI _ai, long _timeline)
    {
        return dealSkillAction_CD(_tarInfo, _ai, _m_lSkillID, _m_iLevel, _timeline);
    }

    public static EWCGAIActionRes dealSkillAction_CD(_AWCGAIBasicTarInfo _tarInfo, WCGActorAI _ai, long _skillId, int _level, long _timeline)
    {
        if (_tarInfo == null || !_tarInfo.enable(_ai))
        {
            return EWCGAIActionRes.FAIL;
        }

        ActorSkillObj skill = _ai.actor.SkillMgr.GetCastSkillInfo(_skillId, _level);
        if (skill == null)
        {
            // The error log adds the actor's ref id and current level to the skill id and level.
            Debug.LogError("单位所拥有技能未配置对应技能:" + _skillId + ":" + _level + "  actor:" + _ai.actor.ActorRef.id + "  level:" + _ai.actor.ActorLevel.level);
            return EWCGAIActionRes.FAIL;
        }

        // This is the same reach as dealSkillAction, e.g. radius 0.5, ATK_RANGE 200, cast_distance
        // 1 and target radius 0.5 give 4, so sqrRange is 16.
        float range = _ai.actor.radius + _ai.actor.GetProperty(EWCGPropertyType.ATK_RANGE) / 100f + skill.cast_distance + _tarInfo.radius;
        range = Mathf.CeilToInt(range);
        float sqrRange = range * range;

        DLMapPos curPos = _ai.actor.CenterPos;
        DLMapPos tarPos = _tarInfo.tarPos;

        // The range test runs before the cooldown test, so an actor out of reach keeps closing in
        // even while the skill is cooling down.
        if (DLMapPos.SqrDistance(curPos, tarPos) > sqrRange)
        {
            if (_ai.ActorPath.MoveToPos(tarPos, range, _timeline))
            {
                return EWCGAIActionRes.DEAL_SUC;
            }

            return EWCGAIActionRes.FAIL;
        }

        // In range but still on cooldown, the action returns DEAL_SUC without casting, so it is
        // not reported as DONE_SUC.
        if (!skill.checkCD())
        {
            return EWCGAIActionRes.DEAL_SUC;
        }

        _ai.actor.dealSkill(skill, _tarInfo, _timeline);

        return EWCGAIActionRes.DONE_SUC;
    }

    public static WCGAIActionSkillCD read(string _infoStr)
    {
        WCGAIActionSkillCD action = new WCGAIActionSkillCD();

        string[] actionInfo = _infoStr.Split(':');
        action._m_lSkillID = long.Parse(actionInfo[0]);
        if (actionInfo.Length > 1)
        {
            action._m_iLevel = int.Parse(actionInfo[1]);
        }

        return action;
    }
}
