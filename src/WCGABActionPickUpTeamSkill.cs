/*
 * Picks one usable magic operation from the shared team for the auto-battle and queues it as a
 * player operation. dealAction walks every actor in the camp's shared team and keeps only those
 * whose unit type is MAGIC. For each, it fills two parallel lists of operations and "can use"
 * flags at the current logic time. It queues the first usable MAGIC operation it finds and reports
 * success; if none is found, it reports FAIL. read builds the action without using its argument.
 */
using System;
using System.Collections.Generic;

public class WCGABActionPickUpTeamSkill : _AWCGBasicABAction
{
    public WCGABActionPickUpTeamSkill()
    {
    }

    public override EWCGABActionType actionType
    {
        get { return EWCGABActionType.PICK_UP_TEAM_SKILL; }
    }

    public override EWCGABActionRes dealAction(WCGAutoBattle _ab)
    {
        // The shared team is reached through the auto-battle's own team camp info, so any team in
        // that camp sees the same pool of actors.
        WCGBattleTeam shareTeam = _ab.Team.campInfo.ShareTeam;
        WCGActorLogic actor;
        List<WCGActorOperation> skillList = new List<WCGActorOperation>();
        List<bool> opAbleList = new List<bool>();

        for (int i = 0; i < shareTeam.ActorMgr.Count; ++i)
        {

            actor = shareTeam.ActorMgr[i];
            if (actor == null || actor.ActorRef == null)
            {

                continue;
            }
            if (actor.ActorRef.actor_unit_type != EWCGActorUnitType.MAGIC)
            {
                continue;
            }
            // getOperationList fills skillList and opAbleList as parallel lists for the given
            // logic time, and the same lists are reused for every actor. When it returns false,
            // the actor is skipped without reading the lists.
            if (!actor.getOperationList(skillList, opAbleList, _ab.Team.BattleMgr._logicTimeMS))
            {
                continue;
            }
            WCGActorOperation magicSkill;
            for (int j = 0; j < skillList.Count; j++)
            {
                // opAbleList[j] is the usability flag for skillList[j], so both lists must have
                // matching lengths.
                if (!opAbleList[j])
                {
                    continue;
                }
                magicSkill = skillList[j];
                if (magicSkill == null)
                {
                    continue;
                }
                if (magicSkill.operation_type == EWCGOperationType.MAGIC)
                        {
                            //使用
                            if(actor.BelongTeam.IsShareTeam)
                            {
                                // For a shared-team actor, the operation also carries the current
                                // stage battle's SelfTeam.
                                WCGSingleton<WCGPlayerOperationMgr>.instance.AddOperation(new ShareActor3DPlayerOp(actor, magicSkill, _AWCGGStageBattle.instance.BattleMgr.SelfTeam));
                            }
                            else
                            {
                                WCGSingleton<WCGPlayerOperationMgr>.instance.AddOperation(new Actor3DPlayerOp(actor, magicSkill));
                            }
                    // The method returns on the first match, so at most one operation is queued
                    // per call.
                    return EWCGABActionRes.DONE_SUC;
                }
            }
        }
        return EWCGABActionRes.FAIL;
    }

    public static WCGABActionPickUpTeamSkill read(String _infoStr)
    {
        // _infoStr is ignored, and every parsed action is a fresh instance with no settings.
        WCGABActionPickUpTeamSkill res = new WCGABActionPickUpTeamSkill();
        return res;
    }

}
