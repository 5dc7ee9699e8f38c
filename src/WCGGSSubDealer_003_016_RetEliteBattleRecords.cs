/*
 * Passes one page of elite battle records to the live manager's addLiveInfo, together with the
 * record type, the current page and the total page count.
 */
using ALBasicProtocolPack;
using ZALSALIO.p003_NormalOp;

public class WCGGSSubDealer_003_016_RetEliteBattleRecords : WCGSubDealer<ZALSALIO_003_016_RetEliteBattleRecords>
{
    public WCGGSSubDealer_003_016_RetEliteBattleRecords() { }

    protected override void _dealProtocolByLog(_IALProtocolDealer _dealer, ZALSALIO_003_016_RetEliteBattleRecords _msg)
    {
        WCGSingleton<WCGLiveMgr>.instance.addLiveInfo(_msg.getType(), _msg.getCurPage(), _msg.getTotalPage(), _msg.getRecords());
    }
}
