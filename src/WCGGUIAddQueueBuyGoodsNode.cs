/// <summary>
/// Addition-type queue node that opens the buy-goods scene for the goods info given at construction
/// and closes that scene when quit. It can be closed by Esc and can be popped by the next
/// non-addition push.
/// </summary>
public class WCGGUIAddQueueBuyGoodsNode : WCGUIQueueBaseNode {
    public WCGGUIAddQueueBuyGoodsNode(WCGShopGoodsInfo _goodsInfo) : base(EWCGUIQueueStageType.NONE, EWCGUIQueueNodeType.ADDITION) {
        _m_goodsInfo = _goodsInfo;
    }
    
    private WCGShopGoodsInfo _m_goodsInfo;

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

	public override void EnterNode() {
		_ATWCGBasicAdditionUIScene<WCGGGUIAddSceneBuyGoods>.instance.EnterScene(_m_goodsInfo);
	}

	public override void QuitNode() {
		_ATWCGBasicAdditionUIScene<WCGGGUIAddSceneBuyGoods>.instance.quitScene();
	}

	public override void onRollBackQuit() {
	}

	public override void onCloseQuit() {
	}

	public override WCGUIQueueBaseNode makeParentNode() {
		return WCGGUIWndQueueMainNode.instance;
	}

	/// <summary>
	/// Asks the manager to force-close this node; nothing happens unless this node is still the top
	/// of the stack.
	/// </summary>
	protected void _quitWnd() {
		WCGSingleton<WCGGUIQueueMgr>.instance.forceCloseLastNode(this);
	}
}
