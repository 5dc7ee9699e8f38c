/*
 * Runs the guild window: a row of toggle tabs, one of which is selected at a time, with the guild
 * scene switched to the view for that tab's type. _onWndInitDone wraps each prefab tab entry in a
 * WCGGGUIWndGuildTab whose click delegate points at _onSetSelectTab. Every tab click, default
 * selection and requested selection therefore goes through that one handler. _onShowWnd clears the
 * selection and picks JOIN_GUILD, and showWnd(tab, id) then picks the requested tab. Hiding the
 * window also hides the join, create and search windows.
 */
using System;
using System.Collections.Generic;
using UnityEngine;
using GarvaFen;

/// <summary>
/// 联盟基类.
/// </summary>
public class WCGGGUIWndGuild : _AWCGGGUIBasicWnd<WCGGGUIMonoGuild> {
    /// <summary>
    /// Built by _onWndInitDone, emptied by _onReset and set to null by _onDiscard; _setSelectTab
    /// reads it directly, so selection works only after _onWndInitDone has built it.
    /// </summary>
    private	List<WCGGGUIWndGuildTab>	_m_lTabList;
    /// <summary>
    /// The tab currently marked selected, or null; _onSetSelectTab keeps at most one tab selected
    /// by clearing this one before replacing it.
    /// </summary>
    private WCGGGUIWndGuildTab			_m_wSelectTabView;

    /// <summary>
    /// Caller-supplied id stored by showWnd(tab, id) before the window opens and exposed through
    /// showSerializeId; this class only stores it.
    /// </summary>
    private	long		_m_lShowSerializeId;

    //===============================================================================
    //  Class - WCGGGUIWndGuildTab
    //===============================================================================
    public class WCGGGUIWndGuildTab: _ATWCGGGUIWndToggleItem<WCGGGUIMonoCommonToggle> {
        private EWCGGuildTabView	_m_eTabType;

        /// <summary>
        /// Set by the outer window to _onSetSelectTab when the tab is created, so a click on any
        /// tab routes back to one selection handler.
        /// </summary>
        public	Action<WCGGGUIWndGuildTab>	clickSelectDelegate;

        //===============================================================================
        //  public function
        //===============================================================================
        public WCGGGUIWndGuildTab( WCGGGUIMonoCommonToggle _wnd, EWCGGuildTabView _tabType ): base( _wnd ) {
            _m_eTabType = _tabType;
        }

        public EWCGGuildTabView tabType {
            get { return _m_eTabType; }
        }

        //===============================================================================
        //  override protected function
        //===============================================================================
        protected override void _onDiscard() {
            base._onDiscard();

            // Dropping the delegate releases the reference to the outer window's handler once the
            // tab is discarded.
            clickSelectDelegate = null;
        }

        protected override void _onClickSelectButton( GameObject _go ) {
            // A click with no delegate attached does nothing.
            if( clickSelectDelegate != null ) {
                clickSelectDelegate( this );
            }
        }
    }


    //===============================================================================
    //  单实例
    //===============================================================================
    private static WCGGGUIWndGuild _g_instance = new WCGGGUIWndGuild();
    protected WCGGGUIWndGuild(): base( EALUIWndLayer.NORMAL ) {}

    public static WCGGGUIWndGuild instance {
        get {
            // The static field is filled at type initialisation; this check only recreates the
            // instance if the field has been cleared.
            if( null == _g_instance ) {
                _g_instance = new WCGGGUIWndGuild();
            }
            return _g_instance;
        }
    }

    //===============================================================================
    //  virtual
    //===============================================================================
    public long showSerializeId { get { return _m_lShowSerializeId; }}

    //===============================================================================
    //  override protected
    //===============================================================================
    protected override string _monoAssetPath {
        get { return WCGGGUIMonoGuild.assetPath; }
    }

    protected override string _monoObjName {
        get { return WCGGGUIMonoGuild.objName; }
    }

    protected override ALResourceCore _resourceCore {
        get { return WCGGameResCore.instance; }
    }

    // 当界面显示.
    protected override void _onShowWnd() {
        // Clearing the old selection first means the JOIN_GUILD choice below still reaches
        // _onSetSelectTab's body even if that tab was already selected, so the scene view is
        // switched again on every show.
        if( _m_wSelectTabView != null )
            _m_wSelectTabView.setSelected( false );
        _m_wSelectTabView = null;

        _setSelectTab( EWCGGuildTabView.JOIN_GUILD );
    }

    // 当界面隐藏.
    protected override void _onHideWnd() {
        // Closing the guild window also hides the join, create and search windows, which are
        // separate singleton windows.
        WCGGGUIWndGuildJoin.instance.hideWnd();
        WCGGGUIWndGuildCreate.instance.hideWnd();
        WCGGGUIWndGuildSearch.instance.hideWnd();
    }

    // 界面去初始化.
    protected override void _onReset() {
        // Tabs are reset, but the list is only emptied and not released; _onDiscard is where it
        // becomes null.
        if( _m_lTabList != null ) {
            WCGGGUIWndGuildTab	wNode = null;
            for( int i=0; i<_m_lTabList.Count; ++i ) {
                wNode = _m_lTabList[i];
                if( wNode == null ) continue;

                wNode.resetWnd();
            }
            _m_lTabList.Clear();
        }
    }

    // 界面Discard.
    protected override void _onDiscard() {
        if( _m_lTabList != null ) {
            WCGGGUIWndGuildTab wNode = null;
            for( int i = 0; i < _m_lTabList.Count; ++i ) {
                wNode = _m_lTabList[i];
                if( wNode == null )
                    continue;

                wNode.discard();
            }
            _m_lTabList.Clear();
            _m_lTabList = null;
        }
    }
    // 初始化完成触发.
    protected override void _onWndInitDone() {
        // Without the prefab component nothing is built, and _m_lTabList stays null.
        if( null == wnd ) {
            return;
        }

        // Tab.
        _m_lTabList = new List<WCGGGUIWndGuildTab>();
        if( wnd.monoTabList != null ) {
            WCGGGUIGuildTabMono			wTabMono = null;
            WCGGGUIWndGuildTab			wNode = null;
            for( int i = 0; i < wnd.monoTabList.Count; ++i ) {
                wTabMono = wnd.monoTabList[i];
                // Entries without a toggle component are skipped, so the list can be shorter than
                // monoTabList.
                if( wTabMono == null || wTabMono.monoTab == null )
                    continue;
                wNode = new WCGGGUIWndGuildTab( wTabMono.monoTab, wTabMono.type );
                wNode.clickSelectDelegate += _onSetSelectTab;
                _m_lTabList.Add( wNode );
            }
        }

        // 添加按钮点击监听.
        ALUGUICommon.combineBtnClick( wnd.btnReturn, _onClickReturn );
    }

    public void showWnd( EWCGGuildTabView _guildTab, long _showSerializeId ) {
        // The id is stored before base.showWnd, so it is already readable while the window opens;
        // the requested tab is selected after showing, replacing any tab picked during showing.
        _m_lShowSerializeId = _showSerializeId;
        base.showWnd();

        _setSelectTab( _guildTab );
    }

    private void _setSelectTab( EWCGGuildTabView _tabView ) {
        WCGGGUIWndGuildTab		wNode = null;
        // Every tab whose type matches is passed to _onSetSelectTab; if two tabs shared a type,
        // the last one would end up selected.
        for( int i=0; i<_m_lTabList.Count; ++i ) {
            wNode = _m_lTabList[i];
            if( wNode == null ) continue;

            if( wNode.tabType == _tabView ) {
                _onSetSelectTab( wNode );
            }
        }
    }

    // 响应Tab选中.
    private void _onSetSelectTab( WCGGGUIWndGuildTab _tabItem ) {
        // Re-selecting the current tab returns here, so the scene view is not switched twice for
        // the same tab.
        if( _tabItem == null || _m_wSelectTabView == _tabItem )
            return;
        if( _m_wSelectTabView != null )
            _m_wSelectTabView.setSelected( false );
        _m_wSelectTabView = _tabItem;
        if( _m_wSelectTabView != null ) {
            _m_wSelectTabView.setSelected( true );
            // Besides changing the toggle state, this tells the guild scene which view to display
            // for the chosen tab type.
            WCGGGUIAddSceneJoinGuild.instance.switchGuildView( _m_wSelectTabView.tabType );
        }
    }

    //===============================================================================
    //  monobehavior
    //===============================================================================
    // 响应返回按钮.
    private void _onClickReturn( GameObject _go ) {
        // Return goes through the UI queue manager's rollback rather than hiding this window
        // directly.
        WCGSingleton<WCGGUIQueueMgr>.instance.DoUIRollBackByEsc();
    }
}
