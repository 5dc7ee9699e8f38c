/*
 * Queues the cancel of a hero revival as a CancelReliveHeroPlayerOp command with group id, battle
 * tick time and hero actor id.
 */
using UnityEngine;
using ALBasicProtocolPack;

using ZALSALIO.p010_BattleOp;
using OBLANOR;
using Common;

public class WCGGSSubDealer_010_023_CancelReliveHero : WCGSubDealer<ZALSALIO_010_023_CancelReliveHero>
{
    public WCGGSSubDealer_010_023_CancelReliveHero()
        : base()
    { }

    protected override void _dealProtocolByLog(_IALProtocolDealer _dealer, ZALSALIO_010_023_CancelReliveHero _msg)
    {
        CancelReliveHeroPlayerOp.AddCommand(_msg.getGroupId(), _msg.getOpBattleTickTime(), _msg.getHeroActorId());
    }
}
