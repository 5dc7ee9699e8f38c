/*
 * Queues a hero skill aimed at a point as a UseHeroSkillToPosPlayerOp command with group, tick
 * time, hero actor id, hero sid and the X and Y.
 */
using UnityEngine;
using ALBasicProtocolPack;

using ZALSALIO.p010_BattleOp;
using OBLANOR;
using Common;

public class WCGGSSubDealer_010_030_UseHeroSkillToPos : WCGSubDealer<ZALSALIO_010_030_UseHeroSkillToPos>
{
    public WCGGSSubDealer_010_030_UseHeroSkillToPos()
        : base()
    { }

    protected override void _dealProtocolByLog(_IALProtocolDealer _dealer, ZALSALIO_010_030_UseHeroSkillToPos _msg)
    {
        UseHeroSkillToPosPlayerOp.AddCommand(_msg.getGroupId(), _msg.getOpBattleTickTime(), _msg.getHeroActorId(), _msg.getHeroSid(), _msg.getX(), _msg.getY());
    }
}
