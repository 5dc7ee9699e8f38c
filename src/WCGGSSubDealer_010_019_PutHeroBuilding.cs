/*
 * Queues a hero building placement as a PutHeroBuildingPlayerOp command; it passes the hero id
 * rather than a hero actor id, with group, tick time and put position.
 */
using UnityEngine;
using ALBasicProtocolPack;

using ZALSALIO.p010_BattleOp;
using OBLANOR;
using Common;

public class WCGGSSubDealer_010_019_PutHeroBuilding : WCGSubDealer<ZALSALIO_010_019_PutHeroBuilding>
{
    public WCGGSSubDealer_010_019_PutHeroBuilding()
        : base()
    { }

    protected override void _dealProtocolByLog(_IALProtocolDealer _dealer, ZALSALIO_010_019_PutHeroBuilding _msg)
    {
        PutHeroBuildingPlayerOp.AddCommand(_msg.getGroupId(), _msg.getOpBattleTickTime(), _msg.getHeroId(), _msg.getPutX(), _msg.getPutY());
    }
}
