/*
 * Queues a pre-building placement as a PutActorBuildingPlayerOp command; it carries group id, tick
 * time, actor id and put position, but no count.
 */
using UnityEngine;
using ALBasicProtocolPack;

public class WCGGSSubDealer_010_011_PutPreBuilding : WCGSubDealer<ZALSALIO.p010_BattleOp.ZALSALIO_010_011_PutPreBuilding>
{
    public WCGGSSubDealer_010_011_PutPreBuilding():base(){}

    protected override void _dealProtocolByLog(_IALProtocolDealer _dealer, ZALSALIO.p010_BattleOp.ZALSALIO_010_011_PutPreBuilding _msg)
    {
        PutActorBuildingPlayerOp.AddCommand(_msg.getGroupId(), _msg.getOpBattleTickTime(), _msg.getActorId(), _msg.getPutX(), _msg.getPutY());
    }
}
