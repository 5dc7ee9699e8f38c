/*
 * Queues a hero unlock as an UnlockHeroPlayerOp command with group id, battle tick time and hero
 * actor id; no position is involved.
 */
using UnityEngine;
using ALBasicProtocolPack;

using ZALSALIO.p010_BattleOp;
using OBLANOR;
using Common;

public class WCGGSSubDealer_010_020_UnlockHero : WCGSubDealer<ZALSALIO_010_020_UnlockHero>
{
    public WCGGSSubDealer_010_020_UnlockHero()
        : base()
    { }

    protected override void _dealProtocolByLog(_IALProtocolDealer _dealer, ZALSALIO_010_020_UnlockHero _msg)
    {
        UnlockHeroPlayerOp.AddCommand(_msg.getGroupId(), _msg.getOpBattleTickTime(), _msg.getHeroActorId());
    }
}
