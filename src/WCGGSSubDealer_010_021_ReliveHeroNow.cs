/*
 * Queues an immediate hero revive as a player-op command, built from the group id, the battle tick
 * time of the op and the hero actor id.
 */
using ALBasicProtocolPack;

public class WCGGSSubDealer_010_021_ReliveHeroNow : WCGSubDealer<ZALSALIO.p010_BattleOp.ZALSALIO_010_021_ReliveHeroNow>
{
    public WCGGSSubDealer_010_021_ReliveHeroNow()
    {
    }

    protected override void _dealProtocolByLog(ALBasicProtocolPack._IALProtocolDealer _dealer, ZALSALIO.p010_BattleOp.ZALSALIO_010_021_ReliveHeroNow _msg)
    {
        ReliveHeroNowPlayerOp.AddCommand(_msg.getGroupId(), _msg.getOpBattleTickTime(), _msg.getHeroActorId());
    }
}
