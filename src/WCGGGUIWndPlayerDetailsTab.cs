/*
 * Wraps a common tab widget as a player-details tab. Init builds the inner tab and routes its
 * click to clickDelegate, passing this wrapper so the owner can tell which tab was pressed.
 * setTabState forwards the selected look, and discard drops the delegate and the inner tab.
 */
using UnityEngine;
using System;

public class WCGGGUIWndPlayerDetailsTab: _AWCCGGGUIBasicSubWnd<WCGGGUIMonoPlayerDetailsTab>
{
    public Action<WCGGGUIWndPlayerDetailsTab>            clickDelegate = null;

    private WCGGGUIWndCommonTab     _m_wTab = null;

    public WCGGGUIWndPlayerDetailsTab(WCGGGUIMonoPlayerDetailsTab _wnd) : base(_wnd)
    { }

    protected override void    _onDiscard()
    {
        this.clickDelegate = null;

        if (null != _m_wTab)
        {
            _m_wTab.discard();
        }
    }

    protected override void    _onHideWnd()
    {
        
    }

    protected override void    _onReset()
    {
        
    }

    protected override void    _onShowWnd()
    {
        
    }

    protected override void    _onWndInitDone()
    {
        if (null != wnd)
        {
            // The inner tab is only built when a mono exists, so setTabState does nothing without
            // one.
            _m_wTab = new WCGGGUIWndCommonTab(wnd);

            _m_wTab.clickEvent = this._onTabClick;
        }
    }

    private void    _onTabClick(GameObject _go)
    {
        // With no delegate assigned, clicks are ignored.
        if (null != clickDelegate)
        {
            clickDelegate(this);
        }
    }

    public void setTabState(bool _isSelected)
    {
        if (null != _m_wTab)
        {
            _m_wTab.setState(_isSelected);
        }
    }
}
