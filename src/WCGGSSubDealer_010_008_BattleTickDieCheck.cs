/*
 * Records a server die-check entry on the current stage battle's manager: the tick time, the dying
 * sid and the prior random seed. This dealer derives directly from the basic sub-order dealer and
 * overrides _dealProtocol.
 */
using ALBasicProtocolPack;

public class WCGGSSubDealer_010_008_BattleTickDieCheck : ALBasicProtocolPack._AALBasicProtocolSubOrderDealer<ZALSALIO.p010_BattleOp.ZALSALIO_010_008_BattleTickDieCheck>
{
    protected override void _dealProtocol(ALBasicProtocolPack._IALProtocolDealer _dealer, ZALSALIO.p010_BattleOp.ZALSALIO_010_008_BattleTickDieCheck _msg)
    {
        // Both the stage instance and its manager must exist; outside a battle the message is
        // dropped.
        if ((_AWCGGStageBattle.instance == null ? false : _AWCGGStageBattle.instance.BattleMgr != null))
        {
            _AWCGGStageBattle.instance.BattleMgr.setNCLastCheckDieInfo(_msg.getTickTime(), _msg.getDieSid(), _msg.getPreRandSeed());
        }
    }

    public WCGGSSubDealer_010_008_BattleTickDieCheck()
    {
    }
}
