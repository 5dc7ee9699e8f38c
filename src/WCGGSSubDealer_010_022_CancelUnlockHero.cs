/*
 * Queues the cancel of a hero unlock as a CancelUnlockHeroPlayerOp command with group id, battle
 * tick time and hero actor id.
 */
using UnityEngine;
using ALBasicProtocolPack;

using ZALSALIO.p010_BattleOp;
using OBLANOR;
using Common;

public class WCGGSSubDealer_010_022_CancelUnlockHero : WCGSubDealer<ZALSALIO_010_022_CancelUnlockHero>
{
    public WCGGSSubDealer_010_022_CancelUnlockHero()
        : base()
    { }

    protected override void _dealProtocolByLog(_IALProtocolDealer _dealer, ZALSALIO_010_022_CancelUnlockHero _msg)
    {
        CancelUnlockHeroPlayerOp.AddCommand(_msg.getGroupId(), _msg.getOpBattleTickTime(), _msg.getHeroActorId());
    }
}
