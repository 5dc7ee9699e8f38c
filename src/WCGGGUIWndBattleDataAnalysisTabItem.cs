/*
 * Wraps one tab button of the analysis window: init wires the mono's button to
 * _onClickSelectButton, which passes this tab to clickDelegate, and setSelected sets the tab's
 * toggle so the owner can mark one tab as current.
 */
using System;
using GarvaFen;
using UnityEngine;

public class WCGGGUIWndBattleDataAnalysisTabItem : _ATALBasicUISubWnd<WCGGGUIMonoBattleDataAnalysisTabItem>
{
    private Action<WCGGGUIWndBattleDataAnalysisTabItem> _m_dClickDelegate;

    public WCGGGUIWndBattleDataAnalysisTabItem(WCGGGUIMonoBattleDataAnalysisTabItem _wnd) : base(_wnd)
    {
        _m_dClickDelegate = null;
    }

    public Action<WCGGGUIWndBattleDataAnalysisTabItem> clickDelegate
    {
        get { return _m_dClickDelegate; }
        set { _m_dClickDelegate = value; }
    }

    protected override void _onShowWnd()
    {

    }

    protected override void _onHideWnd()
    {

    }

    protected override void _onReset()
    {

    }

    protected override void _onDiscard()
    {

    }

    protected override void _onWndInitDone()
    {
        if (null == wnd)
        {
            return;
        }
        ALUGUICommon.combineBtnClick(wnd.btnSelect, _onClickSelectButton);
    }

    public void setSelected(bool _isSelect)
    {
        if (null == wnd)
        {
            return;
        }
        if (null != wnd.tgeSelect)
        {
            wnd.tgeSelect.isOn = _isSelect;
        }
    }

    /// <summary>
    /// With no delegate the click does nothing; the tab never changes its own toggle, leaving
    /// selection to the delegate's owner.
    /// </summary>
    private void _onClickSelectButton(GameObject _go)
    {
        if (null != _m_dClickDelegate)
        {
            _m_dClickDelegate(this);
        }
    }
}
