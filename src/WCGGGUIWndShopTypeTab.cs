/*
 * A tab sub-window for one shop type has a select toggle, a button that calls the owner's delegate
 * with the tab itself, and an optional red tip. The shop constructor takes the callback and reads
 * the type from the mono. The guide constructor takes the type from the tab mono and leaves the
 * callback to be set through clickSelectDelegate. getShopType reads the mono each call, while
 * tabType is fixed at construction.
 */
using UnityEngine;
using UnityEngine.UI;
using GarvaFen;

public class WCGGGUIWndShopTypeTab : _ATALBasicUISubWnd<WCGGGUIMonoShopTypeTab>
{
    private System.Action<WCGGGUIWndShopTypeTab> _m_dClickDelegate;
    private EWCGShopType _m_eTabType;
    private WCGGGUIWndCommonRedTip _m_wRedTipWnd;

    //------------------------------------------
    public WCGGGUIWndShopTypeTab(WCGGGUIMonoShopTypeTab _wnd, System.Action<WCGGGUIWndShopTypeTab> _clickDelegate) : base(_wnd)
    {
        _m_dClickDelegate = _clickDelegate;
        // Read at construction from the mono; DAILY when there is none.
        _m_eTabType = getShopType();
    }

    /// <summary>
    /// A tab of the guide shop: the shop type comes with the tab, and the click goes to clickSelectDelegate.
    /// </summary>
    public WCGGGUIWndShopTypeTab(WCGGGUIShopTabMono _tabMono) : base(_tabMono.monoTab)
    {
        _m_eTabType = _tabMono.type;
    }

    public EWCGShopType tabType { get { return _m_eTabType; } }

    public System.Action<WCGGGUIWndShopTypeTab> clickSelectDelegate
    {
        get { return _m_dClickDelegate; }
        set { _m_dClickDelegate = value; }
    }

    /// <summary>
    /// Null when the tab has no red tip.
    /// </summary>
    public WCGGGUIWndCommonRedTip redTipWnd { get { return _m_wRedTipWnd; } }

    //------------------------------------------
    protected override void _onDiscard()
    {
        _m_dClickDelegate = null;
        if (null != _m_wRedTipWnd)
            _m_wRedTipWnd.discard();
        _m_wRedTipWnd = null;
    }

    //------------------------------------------
    protected override void _onHideWnd()
    {
    }

    //------------------------------------------
    protected override void _onReset()
    {
    }

    //------------------------------------------
    protected override void _onShowWnd()
    {
    }

    //------------------------------------------
    protected override void _onWndInitDone()
    {
        if (null == wnd)
            return;

        GarvaFen.ALUGUICommon.combineBtnClick(wnd.btnSelect, _onClickShopTypeBtn);
        // The red tip exists only when the mono has one; otherwise redTipWnd stays null.
        if (null != wnd.monoRedTip)
            _m_wRedTipWnd = new WCGGGUIWndCommonRedTip(wnd.monoRedTip);
    }
    
    //------------------------------------------
    private void _onClickShopTypeBtn(GameObject _go)
    {
        if (null != _m_dClickDelegate)
        {
            _m_dClickDelegate(this);
        }
    }

    public void setSelectState(bool _isSelect)
    {
        // Does nothing without a mono or without a toggle on it.
        if (null == wnd || null == wnd.tgeSelect)
            return;
        wnd.tgeSelect.isOn = _isSelect;
    }

    /// <summary>
    /// Same as setSelectState.
    /// </summary>
    public void setSelected(bool _isSelect)
    {
        setSelectState(_isSelect);
    }

    public EWCGShopType getShopType()
    {
        // DAILY is the fallback when there is no mono.
        if (null == wnd)
            return EWCGShopType.DAILY;

        return wnd.shopType;
    }

    public void clickShopType()
    {
        // Runs the owner's delegate just as a real click would, with a null GameObject.
        _onClickShopTypeBtn(null);
    }
}
