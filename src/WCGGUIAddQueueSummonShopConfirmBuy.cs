/// <summary>
/// Purchase pop-up of a summon shop box, holding the goods info from construction.
/// </summary>
public class WCGGUIAddQueueSummonShopConfirmBuy : WCGUIQueueBaseNode {
    /// <summary>
    /// Stores the goods info for the purchase pop-up; it is not validated here.
    /// </summary>
    public WCGGUIAddQueueSummonShopConfirmBuy(WCGShopGoodsInfo _goodsInfo) : base(EWCGUIQueueStageType.NONE, EWCGUIQueueNodeType.ADDITION) {
        _m_goodsInfo = _goodsInfo;
    }

    private WCGShopGoodsInfo _m_goodsInfo;

    /// <summary>
    /// Fixed flags: rollbackable, auto-removed, no re-entry of the last node, always enabled.
    /// </summary>
    public override bool IsCanRollBackQuit {
        get {
            return true;
        }
    }

    public override bool NeedAutoRemove {
        get {
            return true;
        }
    }

    public override bool NeedEnterLastNode {
        get {
            return false;
        }
    }

    public override bool isEnable {
        get {
            return true;
        }
    }

    /// <summary>
    /// Each entry passes the goods info held since construction, so a rollback and re-entry shows
    /// the same goods.
    /// </summary>
    public override void EnterNode() {
        _ATWCGBasicAdditionUIScene<WCGGGUIAddSceneBuyBoxGoods>.instance.EnterScene(_m_goodsInfo);
    }

    /// <summary>
    /// Closes the buy scene without returning any purchase result.
    /// </summary>
    public override void QuitNode() {
        _ATWCGBasicAdditionUIScene<WCGGGUIAddSceneBuyBoxGoods>.instance.quitScene();
    }

    public override void onRollBackQuit() {
    }

    public override void onCloseQuit() {
    }

    /// <summary>
    /// Parent is the main queue node.
    /// </summary>
    public override WCGUIQueueBaseNode makeParentNode() {
        return WCGGUIWndQueueMainNode.instance;
    }
}
