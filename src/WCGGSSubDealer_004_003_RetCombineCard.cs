/*
 * Handles a card combine reply. A nonzero error code shows a one-button translated failure message
 * and stops. Success broadcasts CARD_ATLAS_UNLOCK with the combined card's id.
 */
using ALBasicProtocolPack;
using ZALSALIO.p004_AtlasOp;

public class WCGGSSubDealer_004_003_RetCombineCard : WCGSubDealer<ZALSALIO_004_003_RetCombineCard>
{
    public WCGGSSubDealer_004_003_RetCombineCard() { }

    protected override void _dealProtocolByLog(_IALProtocolDealer _dealer, ZALSALIO_004_003_RetCombineCard _msg)
    {
        if (_msg.getErrCode() != 0)
        {
            WCGPMesMgr.instance.showOneBtnMes(WCGSingleton<WCGTextTranslate>.instance.getLanguage("#*combine_card_faild"), WCGSingleton<WCGTextTranslate>.instance.getLanguage("#*ok"), null);
            return;
        }

        WinMsg.SendMsg(WinMsgType.CARD_ATLAS_UNLOCK, _msg.getCardId());
    }
}
