/*
 * Wraps one settings tab view. Once the view is ready, it builds a common tab control over it and,
 * when that control is clicked, reports the view's settings type through clickEvent. The settings
 * window subscribes to clickEvent and calls setToggleState to highlight or clear this tab.
 */
using GarvaFen;
using System;
using UnityEngine;

public class WCGGGUIWndSettingsTab : _AWCCGGGUIBasicSubWnd<WCGGGUIMonoSettingsTab>
{
    private Action<EWCGSettingsType> _m_dClickEvent;
    private WCGGGUIWndCommonTab _m_wTab;

    public WCGGGUIWndSettingsTab(WCGGGUIMonoSettingsTab _wnd) : base(_wnd)
    {
    }

    /// <summary>
    /// The property is a plain get/set over one delegate, so += on clickEvent combines with any
    /// handler already set, and discard clears all of them.
    /// </summary>
    public Action<EWCGSettingsType> clickEvent
    {
        get
        {
            return _m_dClickEvent;
        }
        set
        {
            _m_dClickEvent = value;
        }
    }

    protected override void _onDiscard()
    {
        _m_dClickEvent = null;
        if (_m_wTab != null)
        {
            _m_wTab.discard();
        }
    }

    protected override void _onHideWnd()
    {
    }

    protected override void _onReset()
    {
    }

    protected override void _onShowWnd()
    {
    }

    protected override void _onWndInitDone()
    {
        if (wnd != null)
        {
            _m_wTab = new WCGGGUIWndCommonTab(wnd);
            _m_wTab.clickEvent += _onTabClick;
        }
    }

    private void _onTabClick(GameObject _btn)
    {
        if(_m_dClickEvent != null)
        {
            _m_dClickEvent(wnd.type);
        }
    }

    public void setToggleState(bool _isSelected)
    {
        if(_m_wTab != null)
        {
            _m_wTab.setState(_isSelected);
        }
    }
}
