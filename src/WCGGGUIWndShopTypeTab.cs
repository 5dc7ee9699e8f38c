using UnityEngine;
using UnityEngine.UI;
using GarvaFen;

/// <summary>
/// A shop category tab. A click reports the tab itself, so the owner can compare references to set
/// selection.
/// </summary>
public class WCGGGUIWndShopTypeTab : _ATALBasicUISubWnd<WCGGGUIMonoShopTypeTab>
{
    private System.Action<WCGGGUIWndShopTypeTab> _m_dClickDelegate;

    //------------------------------------------
    public WCGGGUIWndShopTypeTab(WCGGGUIMonoShopTypeTab _wnd, System.Action<WCGGGUIWndShopTypeTab> _clickDelegate) : base(_wnd)
    {
        _m_dClickDelegate = _clickDelegate;
    }

    //------------------------------------------
    protected override void _onDiscard()
    {
        _m_dClickDelegate = null;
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
        if (null == wnd || null == wnd.tgeSelect)
            return;
        wnd.tgeSelect.isOn = _isSelect;
    }

    public EWCGShopType getShopType()
    {
        // With no mono bound, the tab reports DAILY.
        if (null == wnd)
            return EWCGShopType.DAILY;

        return wnd.shopType;
    }

    /// <summary>
    /// Simulates a tap so code can select a tab through the same delegate path a real click uses.
    /// </summary>
    public void clickShopType()
    {
        _onClickShopTypeBtn(null);
    }
}
