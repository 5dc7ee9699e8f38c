/*
 * Queues an actor operation as an Actor3DPlayerOp command from its battle tick time, actor
 * serialize and operation id; unlike most battle dealers it passes no group id.
 */
using UnityEngine;
using ALBasicProtocolPack;

public class WCGGSSubDealer_010_013_DoActorOperation : WCGSubDealer<ZALSALIO.p010_BattleOp.ZALSALIO_010_013_DoActorOperation>
{
    public WCGGSSubDealer_010_013_DoActorOperation():base(){}

    protected override void _dealProtocolByLog(_IALProtocolDealer _dealer, ZALSALIO.p010_BattleOp.ZALSALIO_010_013_DoActorOperation _msg)
    {
        Actor3DPlayerOp.AddCommand(_msg.getOpBattleTickTime(),_msg.getActorSerialize(), _msg.getOperationId());

    }
}
