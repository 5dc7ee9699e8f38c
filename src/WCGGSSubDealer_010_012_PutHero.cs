/*
 * Queues a hero placement as a PutHeroPlayerOp command from group id, battle tick time, hero actor
 * id and the put X and Y.
 */
using UnityEngine;
using ALBasicProtocolPack;

public class WCGGSSubDealer_010_012_PutHero : WCGSubDealer<ZALSALIO.p010_BattleOp.ZALSALIO_010_012_PutHero>
{
    public WCGGSSubDealer_010_012_PutHero():base(){}

    protected override void _dealProtocolByLog(_IALProtocolDealer _dealer, ZALSALIO.p010_BattleOp.ZALSALIO_010_012_PutHero _msg)
    {
        PutHeroPlayerOp.AddCommand(_msg.getGroupId(), _msg.getOpBattleTickTime(), _msg.getHeroActorId(), _msg.getPutX(), _msg.getPutY());
    }
}
