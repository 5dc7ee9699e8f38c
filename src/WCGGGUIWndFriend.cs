/*
 * Runs the main friend scene window. Its tabs switch between the friend list page and the
 * add-friend page, and it shows a friend count label and a red badge with the number of pending
 * applications. Tabs are built from the prefab's tab list, and every tab click goes through
 * `setSelectTab`, which swaps the selected tab and shows one page while hiding the other. While
 * shown, it listens for friend and application add and remove messages to update the count and the
 * badge. It also owns a pool of chat item windows that it hands out and takes back.
 */
using UnityEngine;
using GarvaFen;

public class WCGGGUIWndFriend : _ATALBasicUIWnd<WCGGGUIMonoFriend>
{
    /// <summary>
    /// Tab that passes its own click on to `clickSelectDelegate`, carrying itself so the owner
    /// knows which tab was hit.
    /// </summary>
    public class WCGGGUIWndFriendTab : _ATWCGGGUIWndToggleItem<WCGGGUIMonoCommonToggle>
    {
        private EWCGGUIFriendTabType _m_eTabType = EWCGGUIFriendTabType.FRIEND;

        public System.Action<WCGGGUIWndFriendTab> clickSelectDelegate;

        public WCGGGUIWndFriendTab(WCGGGUIMonoCommonToggle _wnd, EWCGGUIFriendTabType _tabType) : base(_wnd)
        {
            _m_eTabType = _tabType;
        }
        public EWCGGUIFriendTabType tabType { get { return _m_eTabType; } }

        protected override void _onClickSelectButton(GameObject _go)
        {
            if (null != clickSelectDelegate)
            {
                clickSelectDelegate(this);
            }
        }
    }
    
    private static WCGGGUIWndFriend _g_instance = new WCGGGUIWndFriend();
    public static WCGGGUIWndFriend instance { get { if (_g_instance == null) { _g_instance = new WCGGGUIWndFriend(); } return _g_instance; } }

    private System.Collections.Generic.List<WCGGGUIWndFriendTab> _m_lTabList = null;
    /// <summary>
    /// The currently selected tab; null before the first selection and after discard.
    /// </summary>
    private WCGGGUIWndFriendTab selectTab = null;
    /// <summary>
    /// Badge of the application tab; if the prefab lists several application tabs, the last one
    /// wins.
    /// </summary>
    private WCGGGUIWndCommonRedTip _m_wFriendAppRedTip = null;
    private WCGFriendChatUICache _m_ucChatItemCache = null;

    protected WCGGGUIWndFriend()
        :base(EALUIWndLayer.NORMAL)
    {
    }

    protected override string _monoAssetPath { get { return WCGGGUIMonoFriend.assetPath; } }
    protected override string _monoObjName { get { return WCGGGUIMonoFriend.objName; } }
    protected override ALResourceCore _resourceCore { get { return WCGGameResCore.instance; } }

    protected override void _onShowWnd() 
    {
        WinMsg.RegisterMsg(WinMsgType.ON_ADD_FRIEND, _onAddFriend);
        WinMsg.RegisterMsg(WinMsgType.ON_REMOVE_FRIEND, _onRemoveFriend);

        WinMsg.RegisterMsg(WinMsgType.ON_ADD_APP, _onAddFriendApp);
        WinMsg.RegisterMsg(WinMsgType.ON_REMOVE_APP, _onRemoveFriendApp);

        // The friend tab is selected on every show. If it is already selected nothing happens, so
        // its page is not shown again; a friend scene left discards this window, so the next
        // opening selects the tab anew.
        setSelectTab(EWCGGUIFriendTabType.FRIEND);
        _refreshWindow();
    }
    protected override void _onHideWnd() 
    {
        WinMsg.UnregisterMsg(WinMsgType.ON_ADD_FRIEND, _onAddFriend);
        WinMsg.UnregisterMsg(WinMsgType.ON_REMOVE_FRIEND, _onRemoveFriend);

        WinMsg.UnregisterMsg(WinMsgType.ON_ADD_APP, _onAddFriendApp);
        WinMsg.UnregisterMsg(WinMsgType.ON_REMOVE_APP, _onRemoveFriendApp);
    }

    protected override void _onReset() 
    {
        // 重置wnd对象
        if (null != _m_lTabList)
        {
            for (int i = 0; i < _m_lTabList.Count; ++i)
            {
                _m_lTabList[i].resetWnd();
            }
        }
    }
    protected override void _onDiscard() 
    {
        // 释放wnd对象
        if (null != _m_lTabList)
        {
            for (int i = 0; i < _m_lTabList.Count; ++i)
            {
                _m_lTabList[i].discard();
            }
            _m_lTabList.Clear();
        }

        // The badge belongs to a tab that was discarded above, so only the reference is dropped
        // here.
        selectTab = null;
        _m_wFriendAppRedTip = null;
        if (null != _m_ucChatItemCache)
        {
            _m_ucChatItemCache.discard();
        }
        _m_ucChatItemCache = null;
    }
    protected override void _onWndInitDone() 
    {
        if (null == wnd) return;
        _m_lTabList = new System.Collections.Generic.List<WCGGGUIWndFriendTab>();
        if (null != wnd.tabMonoList)
        {
            WCGGGUIFriendTabMono tmpTabMono = null;
            WCGGGUIWndFriendTab tmpTabWnd = null;
            for (int i = 0; i < wnd.tabMonoList.Count; ++i)
            {
                tmpTabMono = wnd.tabMonoList[i];
                if (null == tmpTabMono) continue;
                tmpTabWnd = new WCGGGUIWndFriendTab(tmpTabMono.monoTab, tmpTabMono.type);
                if (tmpTabMono.type == EWCGGUIFriendTabType.APP)
                {
                    _m_wFriendAppRedTip = tmpTabWnd.redTipWnd;
                }
                // Every tab routes its click through the private overload that takes a tab.
                tmpTabWnd.clickSelectDelegate += setSelectTab;
                _m_lTabList.Add(tmpTabWnd);
            }
        }

        if (null != wnd.monoChatItem)
        {
            // Pooled items are parented under the window's transform.
            _m_ucChatItemCache = new WCGFriendChatUICache(wnd.transform, 5, 30);
            _m_ucChatItemCache.init(wnd.monoChatItem);
        }

        ALUGUICommon.combineBtnClick(wnd.btnReturn, _onClickReturn);
    }

    /// <summary>
    /// A chat entry from the window's pool; null before the window is loaded.
    /// </summary>
    public WCGGGUIWndFriendChatItem popWCGGGUIWndFriendChatItem()
    {
        // Falls back to null when the cache was never built.
        return null == _m_ucChatItemCache ? null : _m_ucChatItemCache.popItem();
    }

    public void pushWCGGGUIWndFriendChatItem(WCGGGUIWndFriendChatItem _itemWnd)
    {
        if (null != _m_ucChatItemCache)
        {
            _m_ucChatItemCache.pushBackCacheItem(_itemWnd);
        }
    }

    /// <summary>
    /// The friend list page holds the scrolling grid.
    /// </summary>
    public void enableScrollRect(bool _isEnable)
    {
        WCGGGUIWndFriendList.instance.enableScrollRect(_isEnable);
    }

    public void friendGridmoveTop()
    {
        WCGGGUIWndFriendList.instance.friendGridmoveTop();
    }

    private void _refreshWindow()
    {
        _showFriendNum();
        _showFriendRedTip();
    }

    private void _showFriendNum()
    {
        // Example: 12 friends with a limit of 50 fills the translated text with 12 and 50.
        ALUGUICommon.setLabelTxt(wnd.txtFriendCount,
            WCGTextTranslate.instance.getLanguage("#*friend_count_progress", WCGFriendMgr.instance.friendList.Count,
                WCGRefCoreMgr.instance.general.max_friend_count));
    }

    public void setSelectTab(EWCGGUIFriendTabType _type)
    {
        // `Find` returns the first tab of that type, or null when there is none, and the overload
        // below ignores null.
        setSelectTab(_m_lTabList.Find(delegate(WCGGGUIWndFriendTab tabWnd) { return null != tabWnd && tabWnd.tabType == _type; }));
    }

    private void setSelectTab(WCGGGUIWndFriendTab _tab)
    {
        // Clicking the tab that is already selected does nothing.
        if (null == _tab || (null != selectTab && selectTab == _tab)) return;
        if (null != selectTab)
        {
            selectTab.setSelected(false);
        }
        selectTab = _tab;
        if (null != selectTab)
        {
            selectTab.setSelected(true);
            onSelectTab(selectTab.tabType);
        }
    }

    /// <summary>
    /// Any type other than `FRIEND` or `APP` hides both pages.
    /// </summary>
    private void onSelectTab(EWCGGUIFriendTabType _type)
    {
        if (_type == EWCGGUIFriendTabType.FRIEND)
        {
            WCGGGUIWndFriendList.instance.showWnd();
            WCGGGUIWndAddFriend.instance.hideWnd();
        }
        else if (_type == EWCGGUIFriendTabType.APP)
        {
            WCGGGUIWndFriendList.instance.hideWnd();
            WCGGGUIWndAddFriend.instance.showWnd();
        }
        else
        {
            WCGGGUIWndFriendList.instance.hideWnd();
            WCGGGUIWndAddFriend.instance.hideWnd();
        }
    }

    private void _showFriendRedTip()
    {
        if (null != _m_wFriendAppRedTip)
        {
            // The badge number is the count of pending applications.
            _m_wFriendAppRedTip.showRedTipNum(WCGFriendMgr.instance.appList.Count);
        }
    }

    private void _onAddFriend(params object[] objs)
    {
        _showFriendNum();
    }
    private void _onRemoveFriend(params object[] objs)
    {
        _showFriendNum();
    }

    private void _onAddFriendApp(params object[] objs)
    {
        _showFriendRedTip();
    }
    private void _onRemoveFriendApp(params object[] objs)
    {
        _showFriendRedTip();
    }

    private void _onClickReturn(GameObject _gp)
    {
        // The return button leaves through the friend scene's back action.
        _ATWCGBasicUIScene<WCGGUISceneFriend>.instance.executeBackAction();
    }
}
