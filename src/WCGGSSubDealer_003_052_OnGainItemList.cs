/*
 * Adds a gained-item notice to the player manager's item notice manager, passing the whole message
 * object itself.
 */
using ALBasicProtocolPack;
using ZALSALIO.p003_NormalOp;

public class WCGGSSubDealer_003_052_OnGainItemList : WCGSubDealer<ZALSALIO_003_052_OnGainItemList>
{
    public WCGGSSubDealer_003_052_OnGainItemList() { }

    protected override void _dealProtocolByLog(_IALProtocolDealer _dealer, ZALSALIO_003_052_OnGainItemList _msg)
    {
        WCGSingleton<WCGPlayerMgr>.instance.getItemNoticeMgr.addNotice(_msg);
    }
}
