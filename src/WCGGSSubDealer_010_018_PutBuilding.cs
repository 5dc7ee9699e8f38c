/*
 * Queues a building placement as a PutBuildingPlayerOp command with group id, tick time, building
 * actor id and put position, in the same order as the other put dealers.
 */
using UnityEngine;
using ALBasicProtocolPack;

using ZALSALIO.p010_BattleOp;
using OBLANOR;
using Common;

public class WCGGSSubDealer_010_018_PutBuilding : WCGSubDealer<ZALSALIO_010_018_PutBuilding>
{
    public WCGGSSubDealer_010_018_PutBuilding()
        : base()
    { }

    protected override void _dealProtocolByLog(_IALProtocolDealer _dealer, ZALSALIO_010_018_PutBuilding _msg)
    {
        PutBuildingPlayerOp.AddCommand(_msg.getGroupId(), _msg.getOpBattleTickTime(), _msg.getBuildingActorId(), _msg.getPutX(), _msg.getPutY());
    }
}
