/*
 * A command that casts a hero's skill at a map position. Do resolves the team and hero info,
 * requires the hero's live actor to still carry the sid recorded in the command, fetches the
 * level-1 cast info for the hero skill and checks the hero may use it. It then checks range,
 * applies the skill's initial effects to the hero itself, resets the skill's cooldown group, casts
 * at the position and reports the use to the team's battle task manager.
 */
using UnityEngine;


public class UseHeroSkillToPosCommand : _ABasicCommand
{
    int _m_iGroupId;
    long _m_lHeroActorId;
    long _m_lHeroSid;
    DLMapPos _m_vPos;

    public UseHeroSkillToPosCommand(long _startTimeMS, int _groupId,long _heroActorId, long _sid, int _x, int _z) : base(_startTimeMS)
    {
        _m_iGroupId = _groupId;
        _m_lHeroActorId = _heroActorId;
        _m_lHeroSid = _sid;
        _m_vPos = new DLMapPos(_x, _z);
    }

    public UseHeroSkillToPosCommand(long _startTimeMS, byte[] _buff) : base(_startTimeMS)
    {
        ALBasicProtocolPack.ALProtocolBuf buff = new ALBasicProtocolPack.ALProtocolBuf(_buff);
        _m_iGroupId = buff.getInt();
        _m_lHeroActorId = buff.getLong();
        _m_lHeroSid = buff.getLong();
        _m_vPos = new DLMapPos(buff.getInt(), buff.getInt());
    }

    public override EWCGCommandType CommandType
    {
        get { return EWCGCommandType.USE_HERO_SKILL; }
    }

    public override void Do(WCGBattleMgr _mgr, long _timeLineMS)
    {
        WCGBattleTeam btTeam = _mgr.GetTeam(_m_iGroupId);
        if (btTeam == null)
            return;
        WCGActorHeroMgr.WCGActorHeroInfo heroInfo = btTeam.heroMgr.getActorHeroInfo(_m_lHeroActorId);
        if (heroInfo == null)
            return;
            // The sid check makes the command apply only to the exact actor instance it names; a
            // hero with no live actor is skipped.
            if (heroInfo.actorLogic == null || heroInfo.actorLogic.Sid != _m_lHeroSid)
                return;
            WCGActorLogic actorHero = heroInfo.actorLogic;

            //使用技能
            ActorSkillObj obj = actorHero.SkillMgr.GetCastSkillInfo(heroInfo.heroSkill.skill_id, 1);
            if (obj == null)
                return;
            if (!heroInfo.canUseHeroSkill())
                return;
            // Reach is radius plus attack range scaled down by 100 plus cast distance, rounded up,
            // then squared for comparison with the squared distance: radius 1.5, ATK_RANGE 300 and
            // cast distance 2 give 6.5, rounded up to 7, so the target must be within 49 squared
            // units of the hero's center.
            float tarDistance = actorHero.radius + (actorHero.GetProperty(EWCGPropertyType.ATK_RANGE)) / 100f + obj.cast_distance;
            tarDistance = Mathf.CeilToInt(tarDistance);
            float tarDistance2 = tarDistance * tarDistance;
            float curDistance = DLMapPos.SqrDistance(actorHero.CenterPos, _m_vPos);

            // Out of range shows a notice and stops before any effect, cooldown or cast is
            // applied.
            if (curDistance > tarDistance2)
            {
                WCGStageTranslateTxtNoticeMonoTask.dealAction("#*hero_skill_cast_range_error");
                return;
            }
            EffectCommand.directDealEffectList(heroInfo.actorLogic,new WCGAITarInfoInstance(heroInfo.actorLogic), heroInfo.heroSkill.init_effect,_timeLineMS);

            //使用技能
            actorHero.SkillMgr.ResetCD(obj.skillLevel.cd_group, obj.getCdTime(actorHero.atk_speed));
            actorHero.dealSkill(obj, new WCGAITarInfoPos(_m_vPos), _timeLineMS);
            btTeam.BattleTaskMgr.onUseHeroSkill(heroInfo.heroSkill.skill_id, _timeLineMS);
        }

    public override byte[] toByteBuff()
    {
        // 4 + 8 + 8 + 4 + 4 = 28 bytes: group id, hero actor id, hero sid, x, z.
        ALBasicProtocolPack.ALProtocolBuf buff = ALBasicProtocolPack.ALProtocolBuf.allocate(28);
        buff.putInt(_m_iGroupId);
        buff.putLong(_m_lHeroActorId);
        buff.putLong(_m_lHeroSid);
        buff.putInt(_m_vPos.x);
        buff.putInt(_m_vPos.z);
        return buff.getBuf();
    }
}
