/*
 * Queues the cancel of an actor operation as a Cancel3DPlayerOp command, given by tick time, actor
 * serialize and operation id, with no group id.
 */
using UnityEngine;

using ALBasicProtocolPack;

public class WCGGSSubDealer_010_014_CancelActorOperation : WCGSubDealer<ZALSALIO.p010_BattleOp.ZALSALIO_010_014_CancelActorOperation>
{
    public WCGGSSubDealer_010_014_CancelActorOperation() : base() { }

    protected override void _dealProtocolByLog(_IALProtocolDealer _dealer, ZALSALIO.p010_BattleOp.ZALSALIO_010_014_CancelActorOperation _msg)
    {
        Cancel3DPlayerOp.AddCommand(_msg.getOpBattleTickTime(),_msg.getActorSerialize(), _msg.getOperationId());
    }
}
