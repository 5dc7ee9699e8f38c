/*
 * Queues a team skill aimed at a map point as a UseSkillToPosPlayerOp command with group, tick
 * time, the X and Y, and the skill id last.
 */
using UnityEngine;
using ALBasicProtocolPack;

using ZALSALIO.p010_BattleOp;
using OBLANOR;
using Common;

public class WCGGSSubDealer_010_026_UseTeamSkillToPos : WCGSubDealer<ZALSALIO_010_026_UseTeamSkillToPos>
{
    public WCGGSSubDealer_010_026_UseTeamSkillToPos()
        : base()
    { }

    protected override void _dealProtocolByLog(_IALProtocolDealer _dealer, ZALSALIO_010_026_UseTeamSkillToPos _msg)
    {
        UseSkillToPosPlayerOp.AddCommand(_msg.getGroupId(), _msg.getOpBattleTickTime(), _msg.getX(), _msg.getY(), _msg.getSkillId());
    }
}
