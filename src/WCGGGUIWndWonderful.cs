/*
 * Shows a singleton window with toggle tabs, each tied to an EWCGWonderfulTab value. Selecting a
 * tab tells the addition UI scene to switch to that tab's view. Tabs are built from monoTabList at
 * init, and their clicks reach _selectTab through clickSelectDelegate. showWnd(type, id) stores
 * the serialize id, shows the window and selects the tab of that type. _onShowWnd clears the
 * selection first, so selecting a tab again switches the scene again. _m_eSelectTab holds the
 * current tab, and discarding drops the whole tab list.
 */
using System;
using System.Collections.Generic;
using UnityEngine;
using GarvaFen;

public class WCGGGUIWndWonderful : _AWCGGGUIBasicWnd<WCGGGUIMonoWonderful>
{
    /// <summary>
    /// Stores the tab's enum value and forwards clicks to clickSelectDelegate; the outer window
    /// decides what selection means.
    /// </summary>
    public class WCGGGUIWndWonderfulTab : _ATWCGGGUIWndToggleItem<WCGGGUIMonoCommonToggle>
    {
        private EWCGWonderfulTab                    _m_eTabType;
        public System.Action<WCGGGUIWndWonderfulTab> clickSelectDelegate;

        //构造函数

        public WCGGGUIWndWonderfulTab(WCGGGUIMonoCommonToggle _wnd, EWCGWonderfulTab _tabType) : base(_wnd)
        {
            _m_eTabType = _tabType;
        }

        public EWCGWonderfulTab tabType
        {
            get { return _m_eTabType; }
        }

        protected override void _onDiscard()
        {
            base._onDiscard();
            clickSelectDelegate = null;
        }

        /// <summary>
        /// Replaces the base click handling and only raises the delegate with this tab.
        /// </summary>
        protected override void _onClickSelectButton(GameObject _go)
        {
            if (clickSelectDelegate != null)
            {
                clickSelectDelegate(this);
            }
        }
    }

    private WCGGGUIWndWonderfulTab              _m_eSelectTab = null;
    private List<WCGGGUIWndWonderfulTab>        _m_lTabList;
    //最新一片打开界面的ID
    private long                                _m_lShowSerializeId;
    //单例
    private static WCGGGUIWndWonderful          _g_instance = new WCGGGUIWndWonderful();

    //构造函数

    public WCGGGUIWndWonderful() : base(EALUIWndLayer.NORMAL)
    {
    }

    public static WCGGGUIWndWonderful instance
    {
        get
        {
            if (_g_instance == null)
            {
                _g_instance = new WCGGGUIWndWonderful();
            }

            return _g_instance;
        }
    }

    /// <summary>
    /// Set only by showWnd(type, id).
    /// </summary>
    public long showSerializeId
    {
        get { return _m_lShowSerializeId; }
    }

    protected override string _monoAssetPath
    {
        get { return WCGGGUIMonoWonderful.assetPath; }
    }

    protected override string _monoObjName
    {
        get { return WCGGGUIMonoWonderful.objName; }
    }

    protected override ALResourceCore _resourceCore
    {
        get { return WCGGameResCore.instance; }
    }

    protected override void _onDiscard()
    {
        if (_m_lTabList != null)
        {
            WCGGGUIWndWonderfulTab tempTab = null;
            for (int i = 0; i < _m_lTabList.Count; i++)
            {
                tempTab = _m_lTabList[i];
                if (tempTab == null)
                    continue;
                tempTab.discard();
            }
        }

        // The list is only built by _onWndInitDone, so it may still be null here.
        if (_m_lTabList != null)
            _m_lTabList.Clear();
        // Set to null so _onWndInitDone builds a new list.
        _m_lTabList = null;
    }

    protected override void _onHideWnd()
    {
    }

    protected override void _onReset()
    {
        if (_m_lTabList != null)
        {
            WCGGGUIWndWonderfulTab tempTab = null;
            for (int i = 0; i < _m_lTabList.Count; i++)
            {
                tempTab = _m_lTabList[i];
                if (tempTab == null)
                    continue;
                tempTab.resetWnd();
            }
        }
    }

    protected override void _onShowWnd()
    {
        // An enum cannot be null, so this calls the tab-object overload. It deselects the current
        // tab without switching the scene view.
        _selectTab(null);
    }

    protected override void _onWndInitDone()
    {
        ALUGUICommon.combineBtnClick(wnd.closeBtn, _onCloseBtnClick);

        if (_m_lTabList == null)
        {
            _m_lTabList = new List<WCGGGUIWndWonderfulTab>();
        }

        if (wnd.monoTabList != null)
        {
            WCGGGUIWonderfulTabMono     tempMono = null;
            WCGGGUIWndWonderfulTab      tempTab = null;
            for (int i = 0; i < wnd.monoTabList.Count; i++)
            {
                tempMono = wnd.monoTabList[i];
                // Entries with no mono are skipped, so the list can be shorter than monoTabList.
                if (tempMono == null || tempMono.monoTab == null)
                    continue;
                tempTab = new WCGGGUIWndWonderfulTab(tempMono.monoTab, tempMono.type);
                _m_lTabList.Add(tempTab);

                // Bound to the overload that takes the tab object.
                tempTab.clickSelectDelegate += _selectTab;
            }
        }
    }

    public void showWnd(EWCGWonderfulTab _viewType, long _showSerializeId)
    {
        this._m_lShowSerializeId = _showSerializeId;
        base.showWnd();
        // The tab is selected by type after the window is shown.
        _selectTab(_viewType);
    }

    //event

    private void _onCloseBtnClick(GameObject _go)
    {
        WCGSingleton<WCGGUIQueueMgr>.instance.DoUIRollBackByEsc();
    }

    //logic

    private void _selectTab(EWCGWonderfulTab _type)
    {
        if (_m_lTabList == null)
            return;
        WCGGGUIWndWonderfulTab tempTabItem = null;
        for (int i = 0; i < _m_lTabList.Count; i++)
        {
            tempTabItem = _m_lTabList[i];
            if (tempTabItem == null || tempTabItem.wnd == null)
                continue;
            // There is no break: if several tabs share a type, each is selected in turn and the
            // last one stays selected, with a scene switch for each.
            if (tempTabItem.tabType == _type)
            {
                _selectTab(tempTabItem);
            }
        }
    }

    public void _selectTab(WCGGGUIWndWonderfulTab _tabItem)
    {
        // Selecting the current tab again is a no-op and does not switch the scene; this is why
        // _onShowWnd resets to null.
        if (_m_eSelectTab == _tabItem)
            return;
        if (_m_eSelectTab != null)
        {
            _m_eSelectTab.setSelected(false);
        }
        _m_eSelectTab = _tabItem;
        if (_m_eSelectTab != null)
        {
            _m_eSelectTab.setSelected(true);

            // The scene view switches only when a real tab becomes selected, not when the
            // selection is cleared.
            _ATWCGBasicAdditionUIScene<WCGGGUIAddSceneLive>.instance.switchTabView(_m_eSelectTab.tabType);
        }
    }
}
