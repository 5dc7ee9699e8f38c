/*
 * Queues a hero revival as a ReliveHeroPlayerOp command with group id, battle tick time and hero
 * actor id, the same arguments as unlock.
 */
using UnityEngine;
using ALBasicProtocolPack;

using ZALSALIO.p010_BattleOp;
using OBLANOR;
using Common;

public class WCGGSSubDealer_010_021_ReliveHero : WCGSubDealer<ZALSALIO_010_021_ReliveHero>
{
    public WCGGSSubDealer_010_021_ReliveHero()
        : base()
    { }

    protected override void _dealProtocolByLog(_IALProtocolDealer _dealer, ZALSALIO_010_021_ReliveHero _msg)
    {
        ReliveHeroPlayerOp.AddCommand(_msg.getGroupId(), _msg.getOpBattleTickTime(), _msg.getHeroActorId());
    }
}
