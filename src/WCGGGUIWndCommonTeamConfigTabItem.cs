/*
 * Wraps a tab button that reports clicks to a single delegate set by the caller, passing the tab
 * itself, and mirrors a selected flag onto its toggle. The button is wired in _onWndInitDone.
 * clickSelectButton runs the same path from code, and _onDiscard drops the delegate so no caller
 * is reached after discard.
 */
using GarvaFen;
using UnityEngine;

/// <summary>赛季通讯录Tab选项</summary>
public class WCGGGUIWndCommonTeamConfigTabItem : _AWCCGGGUIBasicSubWnd<WCGGGUIMonoCommonTeamConfigTabItem>
{
    private System.Action<WCGGGUIWndCommonTeamConfigTabItem> _m_dClickDelegate;

    public WCGGGUIWndCommonTeamConfigTabItem(WCGGGUIMonoCommonTeamConfigTabItem _wnd)
        : base(_wnd)
    {
        _m_dClickDelegate = null;
    }
    //发布属性

    public long TeamConfigID
    {
        // Gives 0 when no mono is bound.
        get { return wnd == null ? 0L : wnd.teamConfigID; }
    }

    public System.Action<WCGGGUIWndCommonTeamConfigTabItem> clickDelegate
    {
        get { return _m_dClickDelegate; }
        set { _m_dClickDelegate = value; }
    }

    //重载方法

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
        _m_dClickDelegate = null;
    }

    protected override void _onWndInitDone()
    {
        if (null == wnd) return;

        ALUGUICommon.combineBtnClick(wnd.btnSelect, _onClickSelectButton);
    }

    //方法

    public void setSelected(bool _isSelect)
    {
        if (null == wnd) return;

        if (null != wnd.tgeSelect)
        {
            wnd.tgeSelect.isOn = _isSelect;
        }
    }

    //事件

    private void _onClickSelectButton(GameObject _go)
    {
        if (_m_dClickDelegate != null)
        {
            _m_dClickDelegate(this);
        }
    }

    public void clickSelectButton()
    {
        // Passes null as the GameObject; the handler never reads it.
        _onClickSelectButton(null);
    }
}
