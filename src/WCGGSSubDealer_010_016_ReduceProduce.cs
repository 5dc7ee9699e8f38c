/*
 * Queues a production decrease as a DelProducePlayerOp command, taking group id, tick time, actor
 * id and number in the same order as AddProduce.
 */
using UnityEngine;

using ALBasicProtocolPack;

public class WCGGSSubDealer_010_016_ReduceProduce : WCGSubDealer<ZALSALIO.p010_BattleOp.ZALSALIO_010_016_ReduceProduceActor>
{
    public WCGGSSubDealer_010_016_ReduceProduce() : base() { }

    protected override void _dealProtocolByLog(_IALProtocolDealer _dealer, ZALSALIO.p010_BattleOp.ZALSALIO_010_016_ReduceProduceActor _msg)
    {
        DelProducePlayerOp.AddCommand(_msg.getGroupId(), _msg.getOpBattleTickTime(), _msg.getActorId(), _msg.getNum());
    }
}
