/*
 * Runs the main activity window as a singleton. On init it binds close and quit to the UI queue
 * rollback and wraps each configured activity entry view. It also builds one tab per valid tab
 * config, keeping only tabs whose activity the manager knows. Showing registers three messages and
 * refreshes everything with hiding enabled; those messages later refresh either all entries and
 * tabs or only those for the activity id they carry, without hiding. Tabs form a single selection,
 * where deselecting hides a tab's detail view and selecting shows or loads it with
 * activityWndParentPos.
 */
using UnityEngine;
using GarvaFen;

public class WCGGGUIWndActivityWnd : _AWCGGGUIBasicWnd<WCGGGUIMonoActivityWnd>
{
    // private
    private static WCGGGUIWndActivityWnd                                                _g_instance                     = new WCGGGUIWndActivityWnd();

    private System.Collections.Generic.List<WCGGGUIWndActivityItemWnd>                  _m_lActivityItemList;
    private System.Collections.Generic.List<WCGGGUIWndActivityWnd.WCGGGUIWndActivityTab> _m_lActivtyTabList;
    /// <summary>
    /// Currently selected tab, or null; cleared on reset so the next show picks a tab again.
    /// </summary>
    private WCGGGUIWndActivityWnd.WCGGGUIWndActivityTab                                 _m_wSelectTab;

    /// <summary>
    /// Protected, so instances come through the instance property; the window lives on the NORMAL
    /// layer.
    /// </summary>
    protected WCGGGUIWndActivityWnd() : base(GarvaFen.EALUIWndLayer.NORMAL)
    {
    }

    /// <summary>
    /// Returns the instance created with the class; it is rebuilt only if the field was set to
    /// null.
    /// </summary>
    public static WCGGGUIWndActivityWnd instance
    {
        get
        {
            if(_g_instance == null)
            {
                _g_instance = new WCGGGUIWndActivityWnd();
            }
            return _g_instance;
        }
    }
    #region implement
    protected override string _monoAssetPath
    {
        get
        {
            return WCGGGUIMonoActivityWnd.assetPath;
        }
    }

    protected override string _monoObjName
    {
        get
        {
            return WCGGGUIMonoActivityWnd.objName;
        }
    }

    protected override GarvaFen.ALResourceCore _resourceCore
    {
        get 
        { 
            return WCGGameResCore.instance; 
        }
    }

    protected override void _onShowWnd()
    {
        WinMsg.RegisterMsg(WinMsgType.ON_PLAYER_PARAM_CHANGE,               new BroadcastCallBack(_onPlayerInfoChg));
        WinMsg.RegisterMsg(WinMsgType.ON_ACTIVITY_SERVER_STATE_CHG,         new BroadcastCallBack(_onActivityServerStateChg));
        WinMsg.RegisterMsg(WinMsgType.ON_ACTIVITY_UPDATE,                   new BroadcastCallBack(_onActivityUpdate));

        // Passing true lets entries and tabs whose activity cannot show hide themselves; later
        // message refreshes pass false.
        _refreshWindow(true);
    }

    protected override void _onHideWnd()
    {
        WinMsg.UnregisterMsg(WinMsgType.ON_PLAYER_PARAM_CHANGE,             new BroadcastCallBack(_onPlayerInfoChg));
        WinMsg.UnregisterMsg(WinMsgType.ON_ACTIVITY_SERVER_STATE_CHG,       new BroadcastCallBack(_onActivityServerStateChg));
        WinMsg.UnregisterMsg(WinMsgType.ON_ACTIVITY_UPDATE,                 new BroadcastCallBack(_onActivityUpdate));
    }
    #endregion

    protected override void _onReset()
    {
        // Dropping the selection makes _showActivityTabList choose the first showable tab on the
        // next show.
        _m_wSelectTab = null;
        if (null != _m_lActivityItemList)
        {
            WCGGGUIWndActivityItemWnd obj = null;
            for (int i = 0; i < _m_lActivityItemList.Count; i++)
            {
                obj = _m_lActivityItemList[i];
                if (obj == null)
                {
                    continue;
                }
                obj.resetWnd();
            }
            _m_lActivityItemList.Clear();
        }
        if(null != _m_lActivtyTabList)
        {
            WCGGGUIWndActivityWnd.WCGGGUIWndActivityTab obj = null;
            for (int i = 0; i < _m_lActivtyTabList.Count; i++)
            {
                obj = _m_lActivtyTabList[i];
                if (obj == null)
                {
                    continue;
                }
                obj.resetWnd();
            }
            _m_lActivtyTabList.Clear();
        }
    }

    protected override void _onDiscard()
    {
        if (null != _m_lActivityItemList)
        {
            WCGGGUIWndActivityItemWnd obj = null;
            for (int i = 0; i < _m_lActivityItemList.Count; i++)
            {
                obj = _m_lActivityItemList[i];
                if (obj == null)
                {
                    continue;
                }
                obj.discard();
            }
            _m_lActivityItemList.Clear();
            _m_lActivityItemList = null;
        }
        if (null != _m_lActivtyTabList)
        {
            WCGGGUIWndActivityWnd.WCGGGUIWndActivityTab obj = null;
            for (int i = 0; i < _m_lActivtyTabList.Count; i++)
            {
                obj = _m_lActivtyTabList[i];
                if (obj == null)
                {
                    continue;
                }
                obj.discard();
            }
            _m_lActivtyTabList.Clear();
            _m_lActivtyTabList = null;
        }
    }

    #region override
    protected override void _onWndInitDone()
    {
        if(null == wnd)
        {
            return;
        }

        ALUGUICommon.combineBtnClick(wnd.btnClose, _onClickCloseBtn);
        ALUGUICommon.combineBtnClick(wnd.btnQuit,  _onClickCloseBtn);

        _m_lActivityItemList        = new System.Collections.Generic.List<WCGGGUIWndActivityItemWnd>();
        if(wnd.activityItemList != null)
        {
            WCGGGUIMonoActivityItemWnd obj = null;
            for (int i = 0; i < wnd.activityItemList.Count; i++)
            {
                obj = wnd.activityItemList[i];
                if (obj == null)
                {
                    continue;
                }
                // 0L is tried first by the entry, which then falls back to the id set on its view
                // when the manager returns null.
                _m_lActivityItemList.Add(new WCGGGUIWndActivityItemWnd(obj, 0L));
            }
        }
        _m_lActivtyTabList          = new System.Collections.Generic.List<WCGGGUIWndActivityWnd.WCGGGUIWndActivityTab>();
        if(wnd.monoTabDataList != null)
        {
            WCGGGUIActivityTabData tabData = null;
            for (int i = 0; i < wnd.monoTabDataList.Count; i++)
			{
                tabData = wnd.monoTabDataList[i];
			    // Tab configs that are null or report a config error get no tab at all.
			    if(tabData == null || tabData.isConfigError())
                {
                    continue;
                }
                WCGGGUIWndActivityWnd.WCGGGUIWndActivityTab         tab = null;
                WCGActivityInfo actitiy = WCGSingleton<WCGActivityMgr>.instance.getActivityInfo(tabData.activityId);
                // A tab whose activity is unknown is created and hidden but neither added to the
                // list nor wired to selection, so no refresh or selection reaches it.
                if(actitiy == null)
                {
                    tab = new WCGGGUIWndActivityWnd.WCGGGUIWndActivityTab(tabData, wnd.activityWndParentPos);
                    tab.hideWnd();
                }
                else
                {
                    tab = new WCGGGUIWndActivityWnd.WCGGGUIWndActivityTab(tabData, actitiy, wnd.activityWndParentPos);
                    // Clicks on the tab come back through this delegate so the window keeps the
                    // single-selection state.
                    tab.clickSelectDelegate += _onClickSelectTabItem;
                    _m_lActivtyTabList.Add(tab);
                }
            }
        }
    }
    #endregion

    #region private
    #region 刷新数据
    private void _refreshWindow(bool _isHideWhenComplete)
    {
        if (null == wnd)
        {
            return;
        }
        // Entries first, then tabs; the tab pass may also change the selection.
        _showActivityList(_isHideWhenComplete);
        _showActivityTabList(_isHideWhenComplete);
    }

    // 活动列表
    private void _showActivityList(bool _isHideWhenComplete)
    {
        if(_m_lActivityItemList == null)
        {
            return;
        }

        WCGGGUIWndActivityItemWnd obj = null;
        for (int i = 0; i < _m_lActivityItemList.Count; i++)
        {
            obj = _m_lActivityItemList[i];
            if (obj == null)
            {
                continue;
            }
            obj.refresh(_isHideWhenComplete);
        }
    }

    private void _refreshActivityItem(long _activityId)
    {
        if (_m_lActivityItemList == null)
        {
            return;
        }

        WCGGGUIWndActivityItemWnd obj = null;
        for (int i = 0; i < _m_lActivityItemList.Count; i++)
        {
            obj = _m_lActivityItemList[i];
            // Stops at the first matching entry, unlike the tab refresh below, which updates every
            // tab for the id.
            if (obj == null || obj.activity == null || obj.activity.id != _activityId)
            {
                continue;
            }
            obj.refresh(false);
            break;
        }
    }

    private void _refreshActivityTabItem(long _activityId)
    {
        if(_m_lActivtyTabList == null)
        {
            return;
        }
        WCGGGUIWndActivityWnd.WCGGGUIWndActivityTab obj = null;
        for (int i = 0; i < _m_lActivtyTabList.Count; i++)
        {
            obj = _m_lActivtyTabList[i];
            if (obj == null || obj.activity == null || obj.activity.id != _activityId)
            {
                continue;
            }
            obj.refreshWindow(false);
        }
    }

    // Tab列表
    private void _showActivityTabList(bool _isHideWhenComplete)
    {
        // With no tabs there is nothing to select, so the selection step is skipped too.
        if (_m_lActivtyTabList == null || _m_lActivtyTabList.Count == 0)
        {
            return;
        }

        WCGGGUIWndActivityWnd.WCGGGUIWndActivityTab obj = null;
        for (int i = 0; i < _m_lActivtyTabList.Count; i++)
        {
            obj = _m_lActivtyTabList[i];
            if (obj == null)
            {
                continue;
            }
            obj.refreshWindow(_isHideWhenComplete);
        }

        // Keeps the current tab if it can still show and just redisplays its detail view.
        // Otherwise clickSelectButton is called on the first tab that can show, e.g. tabs [not
        // showable, showable, showable] with no selection use the second. If none can show, no tab
        // gets the call.
        if (_m_wSelectTab == null || !_m_wSelectTab.isCanShow())
        {
            for (int i = 0; i < _m_lActivtyTabList.Count; i++)
            {
                if(!_m_lActivtyTabList[i].isCanShow())
                {
                    continue;
                }
                _m_lActivtyTabList[i].clickSelectButton();
                break;
            }
        }
        else
        {
            _m_wSelectTab.showActivityDetailWnd();
        }
    }
    #endregion
    #region 按钮监听

    // 关闭按钮
    private void _onClickCloseBtn(GameObject _go)
    {
        // Both close buttons hand the close to the UI queue's rollback instead of hiding the
        // window directly.
        WCGSingleton<WCGGUIQueueMgr>.instance.DoUIRollBackByEsc();
    }

    // 设置选中Tab
    private void _setSelectTabItem(long _activityId)
    {
        // Selects the tab for the given activity through the same path as a click; it needs
        // _m_lActivtyTabList to exist, which holds once _onWndInitDone has built it and until
        // discard.
        WCGGGUIWndActivityWnd.WCGGGUIWndActivityTab obj = null;
        for(int i = 0;i < _m_lActivtyTabList.Count;i++)
        {
            obj = _m_lActivtyTabList[i];
            if(obj == null)
            {
                continue;
            }
            if(obj.activity != null && obj.activity.id == _activityId)
            {
                _onClickSelectTabItem(obj);
                break;
            }
        }
    }

    private void _onClickSelectTabItem(WCGGGUIWndActivityTab _tabWnd)
    {
        // Reselecting the current tab does nothing, so its detail view is not reloaded or
        // refreshed.
        if (_tabWnd == null || _m_wSelectTab == _tabWnd)
        {
            return;
        }

        if (_m_wSelectTab != null)
        {
            // Deselect first so the old tab hides its detail view before the new one shows or
            // loads its own.
            _m_wSelectTab.setSelected(false);
        }

        _m_wSelectTab = _tabWnd;

        _m_wSelectTab.setSelected(true);
    }
    #endregion
    #region 监听
    private void _onPlayerInfoChg(params object[] _objs)
    {
        _refreshWindow(false);
    }

    private void _onActivityServerStateChg(params object[] _objs)
    {
        // The first payload must be a boxed long activity id; only the entry and tabs for that
        // activity refresh, and none of them hide.
        _refreshActivityItem((long)_objs[0]);
        _refreshActivityTabItem((long)_objs[0]);
    }

    private void _onActivityUpdate(params object[] _objs)
    {
        _refreshActivityItem((long)_objs[0]);
        _refreshActivityTabItem((long)_objs[0]);
    }
    #endregion
    #endregion


    #region 活动标签
    public class WCGGGUIWndActivityTab : _ATWCGGGUIWndToggleItem<WCGGGUIMonoCommonToggle>
    {
        // private
        private WCGActivityInfo                     _m_aiActivity;
        private WCGCommonAssetPathInfo              _m_piAssetPathInfo;
        private EWCGGGUIActivityWndType             _m_eActivityWndType;
        private Transform                           _m_loadWndPos;
        private WCGGActivityWndLoadInfo             _m_wActivityLoadInfo;
        /// <summary>
        /// Mirrors the selection so the asynchronous detail load can tell whether the tab was
        /// deselected before it finished.
        /// </summary>
        private bool                                _m_bIsSelected;

        // public
        public System.Action<WCGGGUIWndActivityTab> clickSelectDelegate;

        #region 构造函数
        /// <summary>
        /// Used when the manager has no activity for the tab: _m_aiActivity stays null, so
        /// isCanShow returns false.
        /// </summary>
        public WCGGGUIWndActivityTab(WCGGGUIActivityTabData _tabData, Transform _loadWndPos)
            :base(_tabData.monoTab)
        {
            _m_piAssetPathInfo  = _tabData.assetPathInfo;
            _m_eActivityWndType = _tabData.type;
            _m_loadWndPos       = _loadWndPos;
        }

        public WCGGGUIWndActivityTab(WCGGGUIActivityTabData _tabData, WCGActivityInfo _activity, Transform _loadWndPos)
            : base(_tabData.monoTab)
        {
            _m_aiActivity       = _activity;
            _m_piAssetPathInfo  = _tabData.assetPathInfo;
            _m_eActivityWndType = _tabData.type;
            _m_loadWndPos       = _loadWndPos;
        }
        #endregion

        #region public
        public WCGActivityInfo activity
        {
            get { return _m_aiActivity; }
        }
        #endregion
        protected override void _onDiscard()
        {
            // Besides the base cleanup, the delegate is dropped so the window is no longer called,
            // and the detail view's load info is discarded.
            base._onDiscard();
            clickSelectDelegate = null;
            if (_m_wActivityLoadInfo != null)
	        {
		        _m_wActivityLoadInfo.discard();
	        }
            _m_wActivityLoadInfo    = null;
            _m_aiActivity           = null;
            _m_piAssetPathInfo      = null;
        }

        #region implement
        protected override void _onClickSelectButton(GameObject _go)
        {
            if (null != clickSelectDelegate)
            {
                clickSelectDelegate(this);
            }
        }

        public override void setSelected(bool _isSelect)
        {
            base.setSelected(_isSelect);
            // Selection drives the detail view: selecting shows or loads it, deselecting hides it
            // if it exists.
            _m_bIsSelected = _isSelect;

            if (_isSelect)
            {
                _showActivityDetailWnd();
            }
            else
            {
                _hideActivityDetailWnd();
            }
        }
        #endregion

        public void refreshWindow(bool _isHideWhenComplete)
        {
            // The red tip shows a count of 1 when the activity asks for it and 0 otherwise; tabs
            // kept in the window's list were all built with a non-null activity.
            showRedTipNum(_m_aiActivity.isNeedShowRedTip() ? 1 : 0);
            if (isCanShow())
            {
                showWnd();
            }
            else if (_isHideWhenComplete)
            {
                // Only when hiding is requested does a tab that cannot show hide, taking its
                // detail view with it; otherwise it keeps its current visibility.
                hideWnd();
                _hideActivityDetailWnd();
            }
        }

        public bool isCanShow()
        {
            if(_m_aiActivity == null)
            {
                return false;
            }
            return _m_aiActivity.isCanShow();
        }

        #region 显示活动详细信息
        public void showActivityDetailWnd()
        {
            _showActivityDetailWnd();
        }

        private void _showActivityDetailWnd()
        {
            // Once a load info exists it is reused; a request while its load is still running also
            // goes to it rather than starting another load.
            if (_m_wActivityLoadInfo != null)
            {
                _m_wActivityLoadInfo.showWnd();
                _m_wActivityLoadInfo.refreshWidow(_m_aiActivity);
                return;
            }
            _loadActivityDetailWnd();
        }

        private void _hideActivityDetailWnd()
        {
            if (_m_wActivityLoadInfo != null)
            {
                _m_wActivityLoadInfo.hideWnd();
            }
        }

        private void _loadActivityDetailWnd()
        {
            // The load info is built from the activity id, the tab config's window type and asset
            // path, and the window's parent transform.
            _m_wActivityLoadInfo = new WCGGActivityWndLoadInfo(_m_aiActivity.id,
                                                               _m_eActivityWndType,
                                                               _m_piAssetPathInfo,
                                                               _m_loadWndPos);
            _m_wActivityLoadInfo.load(()=>
            {
                // On failure only an error is logged and the load info is kept, so later shows
                // reuse it instead of loading again.
                if (!_m_wActivityLoadInfo.isLoadSuccess())
                {
                    Debug.LogError("WCGGActivityWndLoadInfo load fail!");
                    return;
                }
                // Covers deselection during the load, e.g. selecting tab A then tab B before A's
                // view arrives leaves A's view hidden.
                if (!_m_bIsSelected)
                {
                    _m_wActivityLoadInfo.hideWnd();
                    return;
                }
                _m_wActivityLoadInfo.showWnd();
                _m_wActivityLoadInfo.refreshWidow(_m_aiActivity);
            });   
        }
        #endregion
    }
    #endregion

}
