/*
 * Queues a minimap remark as a MiniMapRemarkPlayerOp command, tick time first, using X and Z as
 * the position and casting the remark type to EWCGMapRemark.
 */
using UnityEngine;
using ALBasicProtocolPack;

using ZALSALIO.p010_BattleOp;
using OBLANOR;
using Common;

public class WCGGSSubDealer_010_029_MapRemark : WCGSubDealer<ZALSALIO_010_029_MapRemark>
{
    public WCGGSSubDealer_010_029_MapRemark()
        : base()
    { }

    protected override void _dealProtocolByLog(_IALProtocolDealer _dealer, ZALSALIO_010_029_MapRemark _msg)
    {

        MiniMapRemarkPlayerOp.AddCommand(_msg.getOpBattleTickTime(), _msg.getGroupId(), _msg.getPosX(), _msg.getPosZ(),(EWCGMapRemark)_msg.getRemarkType());
    }
}
