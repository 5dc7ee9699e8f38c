/*
 * Builds the dispatcher for the card atlas main protocol order. It gives the base class the main
 * order number and the card atlas enum's maximum sub-order value, then registers sub-dealers for
 * numbers 001 to 009, 020 and 021.
 */
using ALBasicProtocolPack;

public class WCGGSMainDealer_004_CardAtlasOp : ALBasicProtocolMainOrderDealer
{
    public WCGGSMainDealer_004_CardAtlasOp() :
        base((int)_EWCGGSGameServerMainProtocolOrder.CardAtlasOp, (int)_EWCGGSGameServerCardAtlasSubProtocolOrder.MaxCardAtlasOrderCnt)
    {
        regDealer(new WCGGSSubDealer_004_001_RetCardList());
        regDealer(new WCGGSSubDealer_004_002_OnCardInfoUpdate());
        regDealer(new WCGGSSubDealer_004_003_RetCombineCard());
        regDealer(new WCGGSSubDealer_004_004_ReqBuyCardChip());
        regDealer(new WCGGSSubDealer_004_005_ReqGetOneCardInfo());
        regDealer(new WCGGSSubDealer_004_006_RetUpgradeCardLevel());
        regDealer(new WCGGSSubDealer_004_007_RetBuyCardUpQueue());
        regDealer(new WCGGSSubDealer_004_008_RetReduceCardUpNeedTime());
        regDealer(new WCGGSSubDealer_004_009_RetCheckCardsCanUpgrade());
        // Numbers 010 to 019 have no dealer here.
        regDealer(new WCGGSSubDealer_004_020_OnCardUnlocked());
        regDealer(new WCGGSSubDealer_004_021_CardChipToCoin());
    }
}
