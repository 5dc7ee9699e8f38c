/*
 * Handles the card chip purchase reply. A nonzero error code shows a one-button translated failure
 * message; on success this handler takes no action.
 */
using ALBasicProtocolPack;
using ZALSALIO.p004_AtlasOp;

public class WCGGSSubDealer_004_004_ReqBuyCardChip : WCGSubDealer<ZALSALIO_004_004_RetBuyCardChip>
{
    public WCGGSSubDealer_004_004_ReqBuyCardChip() { }

    protected override void _dealProtocolByLog(_IALProtocolDealer _dealer, ZALSALIO_004_004_RetBuyCardChip _msg)
    {
        if (_msg.getErrCode() != 0)
        {
            WCGPMesMgr.instance.showOneBtnMes(WCGSingleton<WCGTextTranslate>.instance.getLanguage("#*buy_card_chip_faild"), WCGSingleton<WCGTextTranslate>.instance.getLanguage("#*ok"), null);
            return;
        }
    }
}
