/*
 * Queues a team skill aimed at an actor as a UseSkillToActorPlayerOp command; the target actor id
 * comes before the skill id, after group and tick time.
 */
using UnityEngine;
using ALBasicProtocolPack;

using ZALSALIO.p010_BattleOp;
using OBLANOR;
using Common;

public class WCGGSSubDealer_010_025_UseTeamSkillToActor : WCGSubDealer<ZALSALIO_010_025_UseTeamSkillToActor>
{
    public WCGGSSubDealer_010_025_UseTeamSkillToActor()
        : base()
    { }

    protected override void _dealProtocolByLog(_IALProtocolDealer _dealer, ZALSALIO_010_025_UseTeamSkillToActor _msg)
    {
        UseSkillToActorPlayerOp.AddCommand(_msg.getGroupId(), _msg.getOpBattleTickTime(), _msg.getTargetActorId(), _msg.getSkillId());
    }
}
