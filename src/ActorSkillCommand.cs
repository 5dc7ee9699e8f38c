/*
 * Two commands that fire a team skill, one aimed at an actor and one at a map position. Both pass
 * the same gate in Do: the skill must exist in the team's skill manager and be off cooldown, and
 * unless it can be used for free the team's resource manager must hold enough of the skill's cost
 * type. The cost is deducted only after those checks, and then the team uses the skill with the
 * free flag and a target wrapper. Each command packs into 20 bytes, read back in the order
 * written.
 */
using UnityEngine;

public class UseTeamSkillToActorCommand : _ABasicCommand
{
    int _m_iGroupId;
    long _m_lActorSid;
    long _m_lSkillId;

    public UseTeamSkillToActorCommand(long _startTimeMS, int _groupId, long _actorSid, long _skillId)
        : base(_startTimeMS)
    {
        _m_iGroupId = _groupId;
        _m_lActorSid = _actorSid;
        _m_lSkillId = _skillId;
    }

    public UseTeamSkillToActorCommand(long _startTimeMS, byte[] _buff) : base(_startTimeMS)
    {
        ALBasicProtocolPack.ALProtocolBuf buff = new ALBasicProtocolPack.ALProtocolBuf(_buff);
        _m_iGroupId = buff.getInt();
        _m_lActorSid = buff.getLong();
        _m_lSkillId = buff.getLong();
    }

    public override EWCGCommandType CommandType
    {
        get { return EWCGCommandType.SKILL_TO_ACTOR; }
    }

    public override void Do(WCGBattleMgr _mgr, long _timeLineMS)
    {
        WCGBattleTeam btTeam = _mgr.GetTeam(_m_iGroupId);
        // The target actor is looked up by sid across the whole battle rather than inside the
        // team, and a missing or dead target cancels the cast.
        WCGActorLogic actor = _mgr.GetActor(_m_lActorSid);
        if (actor == null || actor.IsDeath())
            return;

        TeamSkillObj skill = btTeam.SkillMgr.GetSkill(_m_lSkillId);
        if (skill == null)
            return;
        if (!skill.isCdEnable())
            return;
        // The free-use answer is kept so that the deduction below and UseSkill both get the same
        // flag.
        bool isFreeUse = skill.CanFreeUse();
        if (!skill.CanFreeUse() && !btTeam.ResourceMgr.OperationEnough(skill.costType, skill.reset_cost))
            return;

        // Resources are removed only after every check has passed, so a rejected command spends
        // nothing.
        if (!isFreeUse)
            btTeam.ResourceMgr.RemoveResources(skill.costType, skill.reset_cost, _timeLineMS);

        btTeam.UseSkill(new WCGAITarAllInfoInstance(actor), _m_lSkillId, isFreeUse, _timeLineMS);
    }

    public override byte[] toByteBuff()
    {
        // 4 bytes for the group id plus two 8-byte longs gives 20.
        ALBasicProtocolPack.ALProtocolBuf buff = ALBasicProtocolPack.ALProtocolBuf.allocate(20);
        buff.putInt(_m_iGroupId);
        buff.putLong(_m_lActorSid);
        buff.putLong(_m_lSkillId);
        return buff.getBuf();
    }
}

public class UseTeamSkillToPosCommand : _ABasicCommand
{
    int _m_iGroupId;
    DLMapPos _m_vPos;
    long _m_lSkillId;

    public UseTeamSkillToPosCommand(long _startTimeMS, int _groupId, DLMapPos _pos, long _skillId)
        : base(_startTimeMS)
    {
        _m_iGroupId = _groupId;
        _m_vPos = _pos;
        _m_lSkillId = _skillId;
    }

    public UseTeamSkillToPosCommand(long _startTimeMS, byte[] _buff) : base(_startTimeMS)
    {
        ALBasicProtocolPack.ALProtocolBuf buff = new ALBasicProtocolPack.ALProtocolBuf(_buff);
        _m_iGroupId = buff.getInt();
        // C# evaluates arguments left to right, so x is read before z, matching the order
        // toByteBuff writes them.
        _m_vPos = new DLMapPos(buff.getInt(), buff.getInt());
        _m_lSkillId = buff.getLong();
    }

    public override EWCGCommandType CommandType
    {
        get { return EWCGCommandType.SKILL_TO_POS; }
    }

    public override void Do(WCGBattleMgr _mgr, long _timeLineMS)
    {

        WCGBattleTeam btTeam = _mgr.GetTeam(_m_iGroupId);
        TeamSkillObj skill = btTeam.SkillMgr.GetSkill(_m_lSkillId);
        if (skill == null)
            return;
        if (!skill.isCdEnable())
            return;
        bool isFreeUse = skill.CanFreeUse();
        if (!skill.CanFreeUse() && !btTeam.ResourceMgr.OperationEnough(skill.costType, skill.reset_cost))
            return;
        if(!isFreeUse)
            btTeam.ResourceMgr.RemoveResources(skill.costType, skill.reset_cost,_timeLineMS);
        // Same gate and deduction as the actor version; only the target differs, wrapping the
        // stored position instead of an actor.
        btTeam.UseSkill(new WCGAITarInfoPos(_m_vPos), _m_lSkillId, isFreeUse, _timeLineMS);
    }

    public override byte[] toByteBuff()
    {
        // 4 bytes each for group id, x and z plus 8 for the skill id gives 20.
        ALBasicProtocolPack.ALProtocolBuf buff = ALBasicProtocolPack.ALProtocolBuf.allocate(20);
        buff.putInt(_m_iGroupId);
        buff.putInt(_m_vPos.x);
        buff.putInt(_m_vPos.z);
        buff.putLong(_m_lSkillId);
        return buff.getBuf();
    }
}
