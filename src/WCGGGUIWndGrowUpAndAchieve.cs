/*
 * Singleton window that switches between the grow-up and achievement sections through top tabs,
 * and shows a red-tip count for each section. showWnd(type) shows the window and then calls
 * setShowType. setShowType records the type, moves the tab highlight and calls _refreshShow, which
 * hides one section and passes the other section's show method to that call. Red tips subscribe to
 * both managers' change events while shown and unsubscribe on hide. The bool and long overloads
 * let one refresh method serve events with different signatures.
 */
using System.Collections.Generic;
using UnityEngine;
using UnityEngine.UI;
using UnityEngine.EventSystems;
using GarvaFen;

public class WCGGGUIWndGrowUpAndAchieve : _AWCGGGUIBasicWnd< WCGGGUIMonoGrowUpAndAchieve >
{
    public WCGGGUIWndGrowUpAndAchieve() : base( EALUIWndLayer.NORMAL )
    {
        // The selection starts at NONE, so the first setShowType with any real type is applied.
        _m_eSelectAchType = EWCGAchievementTopBarType.NONE;
    }

    static public WCGGGUIWndGrowUpAndAchieve instance
    {
        get
        {
            if ( _g_instance == null )
            {
                _g_instance = new WCGGGUIWndGrowUpAndAchieve();
            }
            return _g_instance;
        }
    }

    override protected string _monoAssetPath { get { return WCGGGUIMonoGrowUpAndAchieve.assetPath; } }
    override protected string _monoObjName { get { return WCGGGUIMonoGrowUpAndAchieve.objName; } }
    override protected ALResourceCore _resourceCore { get { return WCGGameResCore.instance; } }

    override protected void _onReset()
    {
        // Reset clears the highlight and empties the tab list but keeps the list object. Tab
        // lookups then find nothing until the tabs are rebuilt.
        _m_curTopTab = null;
        _m_eSelectAchType = EWCGAchievementTopBarType.NONE;
        if ( _m_topTabList != null )
        {
            for ( int i = 0; i < _m_topTabList.Count; ++i )
            {
                if ( _m_topTabList[ i ] != null )
                {
                    _m_topTabList[ i ].resetWnd();
                }
            }
            _m_topTabList.Clear();
        }

        if ( _m_wGrowUpRedTip != null )
        {
            _m_wGrowUpRedTip.resetWnd();
        }

        if ( _m_wAchieveRedTip != null )
        {
            _m_wAchieveRedTip.resetWnd();
        }
    }

    override protected void  _onDiscard()
    {
        _m_curTopTab = null;
        _m_eSelectAchType = EWCGAchievementTopBarType.NONE;
        if ( _m_topTabList != null )
        {
            for ( int i = 0; i < _m_topTabList.Count; ++i )
            {
                if ( _m_topTabList[ i ] != null )
                {
                    _m_topTabList[ i ].discard();
                }
            }
            // A null list after discard makes setShowType skip tab highlighting and only switch
            // sections.
            _m_topTabList = null;
        }

        if ( _m_wGrowUpRedTip != null )
        {
            _m_wGrowUpRedTip.discard();
        }
        _m_wGrowUpRedTip = null;

        if ( _m_wAchieveRedTip != null )
        {
            _m_wAchieveRedTip.discard();
        }
        _m_wAchieveRedTip = null;
    }

    override protected void  _onHideWnd()
    {
        // These removals mirror the additions in _onShowWnd. Without them, each show would add
        // another copy of every handler.
        WCGSingleton< WCGGrowUpProgressMgr >.instance.AcProgressLevelChg -= _refreshRedTip;
        WCGSingleton< WCGGrowUpProgressMgr >.instance.AcSubTaskStateChg -= _refreshRedTip;
        WCGSingleton< WCGGrowUpProgressMgr >.instance.AcStateChg -= _refreshRedTip;
        WCGSingleton< WCGAchieveMgr >.instance.AcStateChg -= _refreshRedTip;

        // Clearing the type lets reopening with the same type pass the equality check in
        // setShowType.
        _m_eSelectAchType = EWCGAchievementTopBarType.NONE;
    }

    override protected void  _onShowWnd()
    {
        WCGSingleton< WCGGrowUpProgressMgr >.instance.AcProgressLevelChg += _refreshRedTip;
        WCGSingleton< WCGGrowUpProgressMgr >.instance.AcSubTaskStateChg += _refreshRedTip;
        WCGSingleton< WCGGrowUpProgressMgr >.instance.AcStateChg += _refreshRedTip;
        WCGSingleton< WCGAchieveMgr >.instance.AcStateChg += _refreshRedTip;
        // The events fire only on changes, so the tips are filled once here with the current
        // counts.
        _refreshRedTip();
    }


    public void showWnd( EWCGAchievementTopBarType _enterType )
    {
        showWnd();
        setShowType( _enterType );
    }

    public void setShowType( EWCGAchievementTopBarType _enterType )
    {
        // Repeating the current type is a no-op, so neither the tabs nor the sections are touched.
        if ( _m_eSelectAchType == _enterType )
        {
            return;
        }
        _m_eSelectAchType = _enterType;
        // The list is null when the mono had no tab list or after discard; the sections are still
        // switched.
        if ( _m_topTabList != null )
        {
            _setClickTab( _enterType );
        }
        _refreshShow();
    }

    override protected void _onWndInitDone()
    {
        if ( null == wnd )
        {
            return;
        }

        if ( wnd.topTabMonoList != null )
        {
            // A fresh list means any earlier highlight refers to old items, so it is cleared.
            _m_topTabList = new List< WCGGGUIWndAchievementTopTabItem >();
            _m_curTopTab = null;
            WCGGGUIWndAchievementTopTabItem _item = null;
            for ( int i = 0; i < wnd.topTabMonoList.Count; ++i )
            {
                _item = new WCGGGUIWndAchievementTopTabItem( wnd.topTabMonoList[ i ] );
                _m_topTabList.Add( _item );
            }
        }

        if ( wnd.monoGrowUpRedTip != null )
        {
            _m_wGrowUpRedTip = new WCGGGUIWndCommonRedTip( wnd.monoGrowUpRedTip );
        }
        if ( wnd.monoAchieveRedTip != null )
        {
            _m_wAchieveRedTip = new WCGGGUIWndCommonRedTip( wnd.monoAchieveRedTip );
        }

        ALUGUICommon.combineBtnClick( wnd.btnReturn, _onCloseBtnClick );
    }

    private void _onCloseBtnClick( GameObject _go )
    {
        WCGSingleton< WCGGUIQueueMgr >.instance.DoUIRollBackByEsc();
    }

    private void _setClickTab( EWCGAchievementTopBarType _type )
    {
        WCGGGUIWndAchievementTopTabItem _item = _getTapItem( _type );
        // An unknown type or the already highlighted tab leaves the highlight unchanged, but the
        // caller has still stored the new type.
        if ( _item == null || _item == _m_curTopTab )
        {
            return;
        }
        if ( _m_curTopTab != null )
        {
            _m_curTopTab.setSelected( false );
        }
        _m_curTopTab = _item;
        if ( _m_curTopTab != null )
        {
            _m_curTopTab.setSelected( true );
        }
    }

    protected WCGGGUIWndAchievementTopTabItem _getTapItem( EWCGAchievementTopBarType _type )
    {
        // Linear scan that returns the first tab with a matching type, or null. It is only called
        // when the list is non-null.
        for ( int i = 0; i < _m_topTabList.Count; ++i )
        {
            if ( _m_topTabList[ i ].TopBarType == _type )
            {
                return _m_topTabList[ i ];
            }
        }
        return null;
    }

    private void _refreshShow()
    {
        // Only EXPERIENCE shows the grow-up section; every other value, including NONE, shows
        // achievements.
        if ( _m_eSelectAchType == EWCGAchievementTopBarType.EXPERIENCE )
        {
            WCGGGUIAddSceneAchieveAndGrowUp.instance.hideAchieve( WCGGGUIAddSceneAchieveAndGrowUp.instance.showGrowUp );
        }
        else
        {
            WCGGGUIAddSceneAchieveAndGrowUp.instance.hideGrowUp( WCGGGUIAddSceneAchieveAndGrowUp.instance.showAchieve );
        }
    }

    private void _refreshRedTip()
    {
        if ( _m_wGrowUpRedTip != null )
        {
            // Each tip reads its own manager's count, so a change in either manager refreshes both
            // tips.
            _m_wGrowUpRedTip.showRedTipNum( WCGSingleton< WCGGrowUpProgressMgr >.instance.GetRedTipNum() );
        }
        if ( _m_wAchieveRedTip != null )
        {
            _m_wAchieveRedTip.showRedTipNum( WCGSingleton< WCGAchieveMgr >.instance.getAchievementRedTipNum() );
        }
    }

    /// <summary>
    /// The event argument is ignored; the counts are always re-read from the managers.
    /// </summary>
    private void _refreshRedTip( bool _value )
    {
        _refreshRedTip();
    }

    private void _refreshRedTip( long _value )
    {
        _refreshRedTip();
    }

    /// <summary>
    /// Created eagerly, so the lazy branch in instance only runs if the field is null.
    /// </summary>
    static private WCGGGUIWndGrowUpAndAchieve    _g_instance = new WCGGGUIWndGrowUpAndAchieve();

    private EWCGAchievementTopBarType           _m_eSelectAchType = EWCGAchievementTopBarType.NONE;
    private List< WCGGGUIWndAchievementTopTabItem >   _m_topTabList = null;
    private WCGGGUIWndAchievementTopTabItem         _m_curTopTab = null;

    private WCGGGUIWndCommonRedTip                  _m_wGrowUpRedTip = null;
    private WCGGGUIWndCommonRedTip                  _m_wAchieveRedTip = null;
}
