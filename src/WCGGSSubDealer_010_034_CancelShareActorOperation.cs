/*
 * Queues the cancel of a shared actor operation as a CancelShare3DPlayerOp command given by tick
 * time, actor serialize and operation id; no group id is passed.
 */
using UnityEngine;
using ALBasicProtocolPack;

using ZALSALIO.p010_BattleOp;
using OBLANOR;
using Common;

/// <summary>
/// 战斗中转发 共享施法取消
/// </summary>
public class WCGGSSubDealer_010_034_CancelShareActorOperation : WCGSubDealer<ZALSALIO_010_034_CancelShareActorOperation>
{
    public WCGGSSubDealer_010_034_CancelShareActorOperation()
        : base()
    { }

    protected override void _dealProtocolByLog(_IALProtocolDealer _dealer, ZALSALIO_010_034_CancelShareActorOperation _msg)
    {
        CancelShare3DPlayerOp.AddCommand(_msg.getOpBattleTickTime(), _msg.getActorSerialize(), _msg.getOperationId());
    }
}
