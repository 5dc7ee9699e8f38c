/*
 * Queues a shared actor operation from another group as a ShareActor3DPlayerOp command; unlike the
 * plain actor operation, it also passes the group id, as the last argument.
 */
using UnityEngine;
using ALBasicProtocolPack;

using ZALSALIO.p010_BattleOp;
using OBLANOR;
using Common;
/// <summary>
/// 收到对方发送共享施法
/// </summary>

public class WCGGSSubDealer_010_033_DoShareActorOperation : WCGSubDealer<ZALSALIO_010_033_DoShareActorOperation>
{
    public WCGGSSubDealer_010_033_DoShareActorOperation()
        : base()
    { }

    protected override void _dealProtocolByLog(_IALProtocolDealer _dealer, ZALSALIO_010_033_DoShareActorOperation _msg)
    {
        ShareActor3DPlayerOp.AddCommand(_msg.getOpBattleTickTime(), _msg.getActorSerialize(), _msg.getOperationId(),_msg.getGroupId());
    }
}
