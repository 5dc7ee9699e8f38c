/*
 * Queues a production increase for an actor as an AddProducePlayerOp command with group id, battle
 * tick time, actor id and the number added.
 */
using UnityEngine;

using ALBasicProtocolPack;

public class WCGGSSubDealer_010_015_AddProduce : WCGSubDealer<ZALSALIO.p010_BattleOp.ZALSALIO_010_015_AddProduceActor>
{
    public WCGGSSubDealer_010_015_AddProduce() : base() { }

    protected override void _dealProtocolByLog(_IALProtocolDealer _dealer, ZALSALIO.p010_BattleOp.ZALSALIO_010_015_AddProduceActor _msg)
    {
        AddProducePlayerOp.AddCommand(_msg.getGroupId(), _msg.getOpBattleTickTime(), _msg.getActorId(),_msg.getNum());
    }
}
