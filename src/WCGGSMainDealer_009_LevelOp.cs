/*
 * Builds the dispatcher for the level main protocol order and registers sub-dealers for PVE level
 * list, enter, commit and leave replies, plus level updates. Number 004 is registered last.
 */
using ALBasicProtocolPack;

public class WCGGSMainDealer_009_LevelOp : ALBasicProtocolMainOrderDealer
{
    public WCGGSMainDealer_009_LevelOp() :
        base((int)_EWCGGSGameServerMainProtocolOrder.LevelOp, (int)_EWCGGSGameServerLevelSubProtocolOrder.MaxGameServerLevelOrderCnt)
    {
        regDealer(new WCGGSSubDealer_009_001_RetPVELevelList());
        regDealer(new WCGGSSubDealer_009_002_RetEnterPVELevel());
        regDealer(new WCGGSSubDealer_009_003_RetCommitPVEBattle());
        // Numbers 005 to 009 have no dealer here.
        regDealer(new WCGGSSubDealer_009_010_OnUpdatePVELevel());
        regDealer(new WCGGSSubDealer_009_004_RetLeavePVELevel());
    }
}
