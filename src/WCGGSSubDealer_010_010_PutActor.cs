/*
 * Queues a server put-actor reply as a PutActorPlayerOp command with group id, battle tick time,
 * actor id, actor count and the put X and Y.
 */
using UnityEngine;
using ALBasicProtocolPack;

public class WCGGSSubDealer_010_010_PutActor : WCGSubDealer<ZALSALIO.p010_BattleOp.ZALSALIO_010_010_PutActorRes>
{
    public WCGGSSubDealer_010_010_PutActor():base(){}

    protected override void _dealProtocolByLog(_IALProtocolDealer _dealer, ZALSALIO.p010_BattleOp.ZALSALIO_010_010_PutActorRes _msg)
    {
        PutActorPlayerOp.AddCommand(_msg.getGroupId(), _msg.getOpBattleTickTime(), _msg.getActorId(), _msg.getActorCount(),_msg.getPutX(),_msg.getPutY());
    }
}
