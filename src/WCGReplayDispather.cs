/*
 * Replay dispatcher that registers only the replay battle operation dealer.
 */
using ALBasicProtocolPack;

public class WCGReplayDispather : ALBasicProtocolDispather
{ 
    public WCGReplayDispather()
    {
        //回放战斗操作
        RegProtocol(new WCGGSMainDealer_010_ReplayBattleOp());
    }
}
