/*
 * Left-side tab bound to one achievement type. The type is read from its mono and falls back to
 * DAY when there is none. Clicking it asks the achievement window to switch to that type, while
 * setSelected only sets the toggle. It owns an optional red-tip sub-window that is created at init
 * and reset or discarded with the tab.
 */
using UnityEngine;
using UnityEngine.UI;
using UnityEngine.EventSystems;
using GarvaFen;

public class WCGGGUIWndAchievementLeftTabItem : _AWCCGGGUIBasicSubWnd< WCGGGUIMonoAchievementLeftTabItem >
{
    public WCGGGUIWndAchievementLeftTabItem( WCGGGUIMonoAchievementLeftTabItem _wnd ) : base( _wnd )
    {
    }

    public EWCGAchieveType AchieveType
    {
        get
        {
            // DAY is the fallback when no mono is attached, so a tab with no mono still reports a
            // type.
            return null == wnd ? EWCGAchieveType.DAY : wnd.type;
        }
    }

    override protected void _onShowWnd()
    {
    }

    override protected void  _onHideWnd()
    {
    }

    override protected void _onReset()
    {
        if ( _m_wRedTip != null )
        {
            _m_wRedTip.resetWnd();
        }
    }

    override protected void  _onDiscard()
    {
        if ( _m_wRedTip != null )
        {
            _m_wRedTip.discard();
        }
        _m_wRedTip = null;
    }

    override protected void _onWndInitDone()
    {
        if ( null == wnd )
        {
            return;
        }
        if ( wnd.monoRedTip != null )
        {
            _m_wRedTip = new WCGGGUIWndCommonRedTip( wnd.monoRedTip );
        }
        ALUGUICommon.combineBtnClick( wnd.btnSelect, _onClickSelectButton );
    }

    private void _onClickSelectButton( GameObject _go )
    {
        // The click goes through the achievement window, which decides the selection; this tab
        // does not set its own toggle here.
        WCGGGUIWndAchieve.instance.ChgType( AchieveType );
    }

    public void setSelected( bool _isSelect )
    {
        if ( null == wnd )
        {
            return;
        }
        if ( null != wnd.tgeSelect )
        {
            wnd.tgeSelect.isOn = _isSelect;
        }
    }

    public void setRedTip( int _num )
    {
        if ( _m_wRedTip != null )
        {
            // The count is dropped silently when the mono had no red-tip object.
            _m_wRedTip.showRedTipNum( _num );
        }
    }

    public void setPoint(int _num)
    {
        // Converts the number to text and writes it to the point label as is.
        ALUGUICommon.setLabelTxt( wnd.txtPoint, _num.ToString() );
    }

    private WCGGGUIWndCommonRedTip  _m_wRedTip = null;
}
