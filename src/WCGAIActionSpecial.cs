/*
 * Defines an AI action whose behaviour is picked by an EWCGAIActionSpecialType, parsed by name
 * from the config string. It can advance along the main path, walk to the target, take one random
 * step kept near the owner, or run the actor's default attack through WCGAIActionSkill or
 * WCGAIActionSkillCD. NONE finishes at once, and a type not handled here gives FAIL.
 */
using UnityEngine;

public class WCGAIActionSpecial : _AWCGBasicAIAction
{
    private EWCGAIActionSpecialType _m_eSpecialType;

    /// <summary>
    /// The constructor is protected, so read is the way to create this action here.
    /// </summary>
    protected WCGAIActionSpecial()
    {
        _m_eSpecialType = EWCGAIActionSpecialType.NONE;
    }

    public override EWCGAIActionType actionType
    {
        get { return EWCGAIActionType.SPECIAL; }
    }

    public override bool needShowEnemyView
    {
        get { return true; }
    }

    protected override EWCGAIActionRes _dealAction(_AWCGAIBasicTarInfo _tarInfo, WCGActorAI _ai, long _timeline)
    {
        // NONE returns DONE_SUC before the null checks, so it needs neither a target nor an actor.
        if (_m_eSpecialType == EWCGAIActionSpecialType.NONE)
        {
            return EWCGAIActionRes.DONE_SUC;
        }

        if (_tarInfo == null || _ai == null || _ai.actor == null)
        {
            return EWCGAIActionRes.FAIL;
        }

        if (_m_eSpecialType == EWCGAIActionSpecialType.MOV_NEXT_POINT)
        {
            // A successful path call counts as done; a refused one is reported as DEAL_SUC rather
            // than FAIL.
            if (_ai.ActorPath.MoveMainPath(_timeline))
            {
                return EWCGAIActionRes.DONE_SUC;
            }

            return EWCGAIActionRes.DEAL_SUC;
        }
        else if (_m_eSpecialType == EWCGAIActionSpecialType.MOV)
        {
            // Walks to the target position with zero range and maps the result the same way as
            // MOV_NEXT_POINT.
            if (_ai.ActorPath.MoveToPos(_tarInfo.tarPos, 0, _timeline))
            {
                return EWCGAIActionRes.DONE_SUC;
            }

            return EWCGAIActionRes.DEAL_SUC;
        }
        else if (_m_eSpecialType == EWCGAIActionSpecialType.RND_MOV_OWNER)
        {
            // The random direction comes from the battle manager for this timeline, and the step
            // target is the current position offset by it.
            WCGBattleMapExpandFieldDealer.WCGDirInfo rndDir = WCGBattleMapExpandFieldDealer.GetRndDirection(_ai.actor.BelongTeam.BattleMgr, _timeline);
            DLMapPos curPos = _ai.actor.CenterPos;
            DLMapPos tarPos = new DLMapPos(curPos.x + rndDir.x, curPos.z + rndDir.z);

            if (_ai.actor.Owner != null)
            {
                DLMapPos ownerPos = _ai.actor.Owner.CenterPos;
                // patrol_radius is divided by 100, and a result of 0 or less falls back to a limit
                // of 10.
                int patrolLimit = _ai.actor.Owner.ActorRef.patrol_radius / 100;
                if (patrolLimit <= 0)
                {
                    patrolLimit = 10;
                }
                // A step that leaves the owner's patrol circle is replaced by a step from the
                // current position toward the owner, each axis clamped to -1, 0 or 1. Example:
                // limit 3, current (5,5), owner (2,9), random target (6,5) at distance about 5.66:
                // xMove -4 becomes -1, zMove 4 becomes 1, target (4,6).
                if (DLMapPos.Distance(tarPos, ownerPos) > patrolLimit)
                {
                    int xMove = ownerPos.x - tarPos.x;
                    int zMove = ownerPos.z - tarPos.z;
                    if (xMove > 0)
                    {
                        xMove = 1;
                    }
                    else if (xMove < 0)
                    {
                        xMove = -1;
                    }
                    if (zMove > 0)
                    {
                        zMove = 1;
                    }
                    else if (zMove < 0)
                    {
                        zMove = -1;
                    }
                    tarPos.x = curPos.x + xMove;
                    tarPos.z = curPos.z + zMove;
                }
            }

            // Walkability is tested at the height of the actor's current cell, using its weight,
            // move type and collide flag.
            short tarHeight = _ai.actor.BelongTeam.BattleMgr.Map.GetPointInfo(_ai.actor.CenterPos).height;
            if (_ai.actor.BelongTeam.BattleMgr.Map.walkable(
                              tarPos.x, tarPos.z, tarHeight, _ai.actor.ActorRef.weight, _ai.actor.ActorRef.move_type, _ai.actor.IgnoreCollide))
            {
                _ai.actor.MoveTo(tarPos, _ai.actor.move_speed, _timeline);
            }
            else
            {
                //发动攻击任意方向
                ActorSkillObj attackSkill = _ai.actor.SkillMgr.GetCastSkillInfo(_ai.actor.ActorLevel.attackSkillId);
                // When the step is blocked, the default attack is played toward the blocked
                // position instead; both branches end with DONE_SUC.
                if (attackSkill != null)
                {
                    // The skill derives its action time from atk_speed, and the attack is aimed at
                    // tarPos through doSkillAction rather than cast on a target through dealSkill.
                    _ai.actor.doSkillAction(attackSkill, attackSkill.getActionTime(_ai.actor.atk_speed), tarPos, _timeline);
                }
            }

            return EWCGAIActionRes.DONE_SUC;
        }
        else if (_m_eSpecialType == EWCGAIActionSpecialType.DEFAULT_ATK)
        {
            // The default-attack types reuse the shared routines with the level's attackSkillId
            // and level -1; DEFAULT_ATK_OK also waits for the cooldown.
            return WCGAIActionSkill.dealSkillAction(_tarInfo, _ai, _ai.actor.ActorLevel.attackSkillId, -1, _timeline);
        }
        else if (_m_eSpecialType == EWCGAIActionSpecialType.DEFAULT_ATK_OK)
        {
            return WCGAIActionSkillCD.dealSkillAction_CD(_tarInfo, _ai, _ai.actor.ActorLevel.attackSkillId, -1, _timeline);
        }

        return EWCGAIActionRes.FAIL;
    }

    public static WCGAIActionSpecial read(string _infoStr)
    {
        WCGAIActionSpecial action = new WCGAIActionSpecial();

        // Parsing ignores case, so "mov" and "MOV" match the same value; an unknown name makes
        // Enum.Parse throw out of read.
        action._m_eSpecialType = (EWCGAIActionSpecialType)System.Enum.Parse(typeof(EWCGAIActionSpecialType), _infoStr, true);

        return action;
    }
}
