/*
 * Defines an AI action that casts a configured skill id, optionally at a fixed level, and holds
 * the shared dealSkillAction routine that the index and special actions also call. dealSkillAction
 * resolves the skill through the actor's SkillMgr and computes a reach from both radii, attack
 * range and cast distance. It then either asks ActorPath to approach the target (DEAL_SUC) or
 * casts at once (DONE_SUC). A missing or disabled target, an unknown skill or a refused move gives
 * FAIL.
 */
using UnityEngine;

public class WCGAIActionSkill : _AWCGBasicAIAction
{
    private long _m_lSkillID;
    private int _m_iLevel;

    public WCGAIActionSkill()
    {
        _m_lSkillID = 0;
        // -1 is kept when the config gives no level and is passed as is to GetCastSkillInfo.
        _m_iLevel = -1;
    }

    public override EWCGAIActionType actionType
    {
        get { return EWCGAIActionType.SKILL; }
    }

    public override bool needShowEnemyView
    {
        get { return true; }
    }

    protected override EWCGAIActionRes _dealAction(_AWCGAIBasicTarInfo _tarInfo, WCGActorAI _ai, long _timeline)
    {
        return dealSkillAction(_tarInfo, _ai, _m_lSkillID, _m_iLevel, _timeline);
    }

    public static EWCGAIActionRes dealSkillAction(_AWCGAIBasicTarInfo _tarInfo, WCGActorAI _ai, long _skillId, int _level, long _timeline)
    {
        if (_tarInfo == null || !_tarInfo.enable(_ai))
        {
            return EWCGAIActionRes.FAIL;
        }

        ActorSkillObj skill = _ai.actor.SkillMgr.GetCastSkillInfo(_skillId, _level);
        if (skill == null)
        {
            Debug.LogError("单位所拥有技能未配置对应技能:" + _skillId + ":" + _level);
            return EWCGAIActionRes.FAIL;
        }

        // ATK_RANGE is divided by 100 before it is added to the other distance terms. Example:
        // radius 1, ATK_RANGE 150, cast_distance 2 and target radius 0.5 give 1 + 1.5 + 2 + 0.5 =
        // 5.0.
        float range = _ai.actor.radius + _ai.actor.GetProperty(EWCGPropertyType.ATK_RANGE) / 100f + skill.cast_distance + _tarInfo.radius;
        // The reach is rounded up to a whole number, so 5.2 becomes 6 and sqrRange 36, and that
        // whole number is also the range handed to MoveToPos.
        range = Mathf.CeilToInt(range);
        float sqrRange = range * range;

        DLMapPos curPos = _ai.actor.CenterPos;
        DLMapPos tarPos = _tarInfo.tarPos;

        // Squared distances are compared to avoid a square root; out of reach, the actor paths to
        // within range of the target instead of casting.
        if (DLMapPos.SqrDistance(curPos, tarPos) > sqrRange)
        {
            if (_ai.ActorPath.MoveToPos(tarPos, range, _timeline))
            {
                return EWCGAIActionRes.DEAL_SUC;
            }

            return EWCGAIActionRes.FAIL;
        }

        _ai.actor.dealSkill(skill, _tarInfo, _timeline);

        return EWCGAIActionRes.DONE_SUC;
    }

    public static WCGAIActionSkill read(string _infoStr)
    {
        WCGAIActionSkill action = new WCGAIActionSkill();

        string[] actionInfo = _infoStr.Split(':');
        // The config is "skillId" or "skillId:level", e.g. "3001:2"; an unparsable number throws
        // out of read.
        action._m_lSkillID = long.Parse(actionInfo[0]);
        if (actionInfo.Length > 1)
        {
            action._m_iLevel = int.Parse(actionInfo[1]);
        }

        return action;
    }
}
