/*
 * Builds card-collection requests: listing cards, combining, buying chips, querying one card,
 * upgrading a level, buying an upgrade queue, cutting upgrade time and checking whether cards can
 * be upgraded. Each static method creates a new message, copies in the card id or purchase
 * arguments, returns it and keeps no state.
 */
using UnityEngine; 
using Common;
 
public static class WCGGSWriter_004_AtlasOp 
{ 
    public static  OBLANOR.p004_AtlasOp.OBLANOR_004_001_ReqCardList make_001_ReqCardList()
    {
        OBLANOR.p004_AtlasOp.OBLANOR_004_001_ReqCardList _req = new OBLANOR.p004_AtlasOp.OBLANOR_004_001_ReqCardList();

        return _req;
    }

    public static  OBLANOR.p004_AtlasOp.OBLANOR_004_003_ReqCombineCard make_003_ReqCombineCard(long _cardId)
    {
        OBLANOR.p004_AtlasOp.OBLANOR_004_003_ReqCombineCard _req = new OBLANOR.p004_AtlasOp.OBLANOR_004_003_ReqCombineCard();

        _req.setCardId(_cardId);

        return _req;
    }

    /// <summary>
    /// Card id, count and gem flag are copied unchecked, so a zero or negative _buyNum goes through
    /// as is.
    /// </summary>
    public static  OBLANOR.p004_AtlasOp.OBLANOR_004_004_ReqBuyCardChip make_004_ReqBuyCardChip(long _cardId ,int _buyNum ,bool _isUseGem)
    {
        OBLANOR.p004_AtlasOp.OBLANOR_004_004_ReqBuyCardChip _req = new OBLANOR.p004_AtlasOp.OBLANOR_004_004_ReqBuyCardChip();

        _req.setCardId(_cardId);
        _req.setBuyNum(_buyNum);
        _req.setIsUseGem(_isUseGem);

        return _req;
    }

    public static  OBLANOR.p004_AtlasOp.OBLANOR_004_005_ReqGetOneCardInfo make_005_ReqGetOneCardInfo(long _cardId)
    {
        OBLANOR.p004_AtlasOp.OBLANOR_004_005_ReqGetOneCardInfo _req = new OBLANOR.p004_AtlasOp.OBLANOR_004_005_ReqGetOneCardInfo();

        _req.setCardId(_cardId);

        return _req;
    }

    public static  OBLANOR.p004_AtlasOp.OBLANOR_004_006_ReqUpgradeCardLevel make_006_ReqUpgradeCardLevel(long _cardId)
    {
        OBLANOR.p004_AtlasOp.OBLANOR_004_006_ReqUpgradeCardLevel _req = new OBLANOR.p004_AtlasOp.OBLANOR_004_006_ReqUpgradeCardLevel();

        _req.setCardId(_cardId);

        return _req;
    }

    /// <summary>
    /// Apart from the card list, this is the only request here that carries no card id.
    /// </summary>
    public static OBLANOR.p004_AtlasOp.OBLANOR_004_007_ReqBuyCardUpQueue make_007_ReqBuyCardUpQueue()
    {
        OBLANOR.p004_AtlasOp.OBLANOR_004_007_ReqBuyCardUpQueue _req = new OBLANOR.p004_AtlasOp.OBLANOR_004_007_ReqBuyCardUpQueue();

        return _req;
    }

    /// <summary>
    /// The card id goes in through setCardid, which differs in case from the setCardId used above.
    /// </summary>
    public static OBLANOR.p004_AtlasOp.OBLANOR_004_008_ReqReduceCardUpNeedTime make_008_ReqReduceCardUpNeedTime(long _cardId)
    {
        OBLANOR.p004_AtlasOp.OBLANOR_004_008_ReqReduceCardUpNeedTime _req = new OBLANOR.p004_AtlasOp.OBLANOR_004_008_ReqReduceCardUpNeedTime();

        _req.setCardid(_cardId);

        return _req;
    }

    /// <summary>
    /// A single card id is sent through setCardid.
    /// </summary>
    public static OBLANOR.p004_AtlasOp.OBLANOR_004_009_ReqCheckCardsCanUpgrade make_009_ReqCheckCardsCanUpgrade(long _cardId)
    {
        OBLANOR.p004_AtlasOp.OBLANOR_004_009_ReqCheckCardsCanUpgrade _req = new OBLANOR.p004_AtlasOp.OBLANOR_004_009_ReqCheckCardsCanUpgrade();

        _req.setCardid(_cardId);

        return _req;
    }
} 
