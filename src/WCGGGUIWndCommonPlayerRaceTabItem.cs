/*
 * Wraps one race tab button. Clicking it passes the tab to clickDelegate, and the owner uses
 * RaceID and setSelected to track and mark the active tab.
 */
using UnityEngine;
using GarvaFen;

//---在这里定义你自定义的扩展UI界面窗口事件
public class WCGGGUIWndCommonPlayerRaceTabItem : _ATALBasicUISubWnd<WCGGGUIMonoCommonPlayerRaceTabItem>
{
    System.Action<WCGGGUIWndCommonPlayerRaceTabItem> _m_dClickDelegate;
    public WCGGGUIWndCommonPlayerRaceTabItem(WCGGGUIMonoCommonPlayerRaceTabItem _wnd)
        : base(_wnd)
    { 
        _m_dClickDelegate = null;
    }

    public long RaceID
    {
        get
        {
            // The race id comes from the mono's raceId value, and this returns 0 when wnd is
            // missing.
            return wnd == null ? 0 : wnd.raceId;
        }
    }

	public System.Action<WCGGGUIWndCommonPlayerRaceTabItem> clickDelegate
    {
        get { return _m_dClickDelegate; }
        set { _m_dClickDelegate = value; }
    }
    
    //--------重载函数区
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
         if( null == wnd)
        {
            return ;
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
            // Only the toggle state is set here; clickDelegate is not invoked, so selecting a tab
            // from code does not re-enter the owner's click handling.
            wnd.tgeSelect.isOn = _isSelect;
        }
    }

    void _onClickSelectButton(GameObject _go)
    {
        if (_m_dClickDelegate != null)
        {
            _m_dClickDelegate(this);
        }
    }
}
