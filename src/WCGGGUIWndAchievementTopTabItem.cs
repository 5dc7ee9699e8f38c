/*
 * Top-bar tab holding one section type from its mono, with NONE when there is no mono. A click
 * passes that type to the grow-up-and-achieve window's setShowType, and setSelected only drives
 * the toggle.
 */
using UnityEngine;
using UnityEngine.UI;
using UnityEngine.EventSystems;
using GarvaFen;

public class WCGGGUIWndAchievementTopTabItem : _AWCCGGGUIBasicSubWnd< WCGGGUIMonoAchievementTopTabItem >
{
    public WCGGGUIWndAchievementTopTabItem( WCGGGUIMonoAchievementTopTabItem _wnd ) : base( _wnd )
    {
    }

    public EWCGAchievementTopBarType TopBarType
    {
        get
        {
            return null == wnd ? EWCGAchievementTopBarType.NONE : wnd.topBarType;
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
    }

    override protected void  _onDiscard()
    {
    }

    override protected void _onWndInitDone()
    {
        if ( null == wnd )
        {
            return;
        }
        ALUGUICommon.combineBtnClick( wnd.btnSelect, _onClickSelectButton );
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

    private void _onClickSelectButton( GameObject _go )
    {
        // setShowType ignores a type equal to the current one, so clicking the selected tab does
        // nothing.
        WCGGGUIWndGrowUpAndAchieve.instance.setShowType( wnd.topBarType );
    }

}
