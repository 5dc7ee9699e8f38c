/*
 * Wraps one competition type tab. The tab's select button forwards a click to clickDelegate,
 * passing the tab itself, and setSelected drives the tab's toggle so the owning window can
 * highlight the chosen tab.
 */
using GarvaFen;
using System;
using UnityEngine;

public class WCGGGUIWndCompetitionTypeTabItem : _ATALBasicUISubWnd<WCGGGUIMonoCompetitionTypeTabIetm>
{
    private Action<WCGGGUIWndCompetitionTypeTabItem> _m_dClickDelegate;

    public WCGGGUIWndCompetitionTypeTabItem(WCGGGUIMonoCompetitionTypeTabIetm _wnd) : base(_wnd)
    {
        _m_dClickDelegate = null;
    }

    /// <summary>
    /// Falls back to NONE when no view object is bound, so callers comparing types never touch a
    /// null view.
    /// </summary>
    public EWCGLiveCompetitionType LiveCompetitionType { get { return (null == wnd ? EWCGLiveCompetitionType.NONE : wnd.liveCompetitionType); } }
    public Action<WCGGGUIWndCompetitionTypeTabItem> clickDelegate { get { return _m_dClickDelegate; } set { _m_dClickDelegate = value; } }

    protected override void _onShowWnd() { }
    protected override void _onHideWnd() { }
    protected override void _onReset() { }
    protected override void _onDiscard() { }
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
    /// Does nothing when no delegate is set; the live window attaches its handler with += right
    /// after creating each tab.
    /// </summary>
    private void _onClickSelectButton(GameObject _go)
    {
        if (null != _m_dClickDelegate)
        {
            _m_dClickDelegate(this);
        }
    }
}
