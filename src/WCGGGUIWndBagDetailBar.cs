/*
 * Detail panel for the selected bag item, shown as a singleton created on first use. It holds the
 * icon, the description, a price list and the sell and use buttons. The item grid calls init
 * whenever its selection changes, and a null item hides the panel. Selling opens a sell popup
 * through the GUI queue. Using either consumes one item directly or opens a batch-use popup.
 */
using UnityEngine;
using GarvaFen;

public class WCGGGUIWndBagDetailBar : _AWCGGGUIBasicWnd<WCGGGUIMonoBagDetailBar>
{
    private static WCGGGUIWndBagDetailBar _g_wInstance = null;
    private WCGBagItem _m_iItem;
    private WCGGGUIWndBagCommonItem _m_wItemIcon;
    private WCGBagDetailBtn _m_bBtns;
    private WCGGGUIWndBagPriceList _m_wPriceList;

    public WCGGGUIWndBagDetailBar() : base(EALUIWndLayer.NORMAL)
    {
    }

    public static WCGGGUIWndBagDetailBar instance
    {
        get
        {
            if (_g_wInstance == null)
            {
                _g_wInstance = new WCGGGUIWndBagDetailBar();
            }
            return _g_wInstance;
        }
    }

    protected override string _monoAssetPath
    {
        get { return WCGGGUIMonoBagDetailBar.assetPath; }
    }
    protected override string _monoObjName
    {
        get { return WCGGGUIMonoBagDetailBar.objName; }
    }
    protected override ALResourceCore _resourceCore
    {
        get { return WCGGameResCore.instance; }
    }

    protected override void _onDiscard()
    {
        _m_iItem = null;
        if (_m_wItemIcon != null)
        {
            _m_wItemIcon.discard();
        }
        if (_m_wPriceList != null)
        {
            _m_wPriceList.discard();
        }
        if (_m_bBtns != null)
        {
            _m_bBtns.discard();
            _m_bBtns = null;
        }
    }

    protected override void _onHideWnd()
    {
    }

    protected override void _onReset()
    {
        if (_m_wPriceList != null)
        {
            _m_wPriceList.resetWnd();
        }
        if (_m_wItemIcon != null)
        {
            _m_wItemIcon.resetWnd();
        }
    }

    protected override void _onShowWnd()
    {
        if (_m_wPriceList != null)
        {
            _m_wPriceList.showWnd();
        }
        if (_m_wItemIcon != null)
        {
            _m_wItemIcon.showWnd();
        }
    }

    protected override void _onWndInitDone()
    {
        if (wnd.priceList != null)
        {
            _m_wPriceList = new WCGGGUIWndBagPriceList(wnd.priceList);
        }

        if (wnd.itemIcon != null)
        {
            _m_wItemIcon = new WCGGGUIWndBagCommonItem(wnd.itemIcon);
        }

        if (wnd.sellBtn != null && wnd.useBtn != null)
        {
            _m_bBtns = new WCGBagDetailBtn(wnd.sellBtn, wnd.useBtn);
            _m_bBtns.sellItemEvent += _onSellBtnClicked;
            _m_bBtns.useItemEvent += _onUseBtnClicked;
        }
    }

    /// <summary>
    /// A null item hides the panel, which is how an empty grid clears it. _m_bBtns is used without
    /// a null check, so the sell and use buttons must exist on the mono.
    /// </summary>
    public void init(WCGBagItem _item)
    {
        if (_item == null)
        {
            hideWnd();
            return;
        }
        _m_iItem = _item;
        _m_bBtns.init(_item);

        if (_m_wItemIcon != null)
        {
            _m_wItemIcon.init(_item);
        }

        if (_m_wPriceList != null)
        {
            // Sellable items show the price list, and the others show the forbidSell marker
            // instead. So when a price list exists, exactly one of the two is visible.
            if (_item.itemRefObj.canSell)
            {
                _m_wPriceList.showWnd();
                _m_wPriceList.init(_item);
            }
            else
            {
                _m_wPriceList.hideWnd();
            }
        }

        ALUGUICommon.setGameObjEnable(wnd.forbidSell,!_item.itemRefObj.canSell);
        ALUGUICommon.setLabelTxt(wnd.itemDes,WCGSingleton<WCGTextTranslate>.instance.getLanguage(_item.itemRefObj.des));
    }

    /// <summary>
    /// There are four cases. With count 1, use one. With count above 1 and no batch use, use one.
    /// With count above 1 and batch use, open the popup. With count 0 or less, nothing happens.
    /// </summary>
    private void _onUseBtnClicked()
    {
        if (_m_iItem.count == 1)
        {
            WCGSingleton<WCGBagMgr>.instance.useItems(_m_iItem, 1);
        }
        else if (_m_iItem.count > 1)
        {
            if (!_m_iItem.itemRefObj.canBatchUse)
            {
                WCGSingleton<WCGBagMgr>.instance.useItems(_m_iItem, 1);
                return;
            }
            // A use-item node is pushed onto the GUI queue, then the popup singleton receives the
            // item so the player can pick a count.
            WCGSingleton<WCGGUIQueueMgr>.instance.AddNode(new WCGGGUIWndQueueBagUseItemNode());
            WCGGGUIWndBagPopUseItem.instance.init(_m_iItem);
        }
    }

    /// <summary>
    /// Selling always goes through the popup, whatever the stack size.
    /// </summary>
    private void _onSellBtnClicked()
    {
        WCGSingleton<WCGGUIQueueMgr>.instance.AddNode(new WCGGGUIWndQueueBagSellItemNode());
        WCGGGUIWndBagPopSellItem.instance.init(_m_iItem);
    }
}
